/*
 * Builds one fixed sensible heat capacity lookup table. The constructor records the source
 * document in Comment, fills a 5×4×6 grid of nullable floats and assigns it to the inherited Data
 * property. Nothing is computed here, and any lookup is done by code that reads Data.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_71PE1E5_8xS_71PN1E5 : TableBase
    {

        public SensibleHeatCapacityU_71PE1E5_8xS_71PN1E5()
            : base()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Blocks follow the outdoor temperature labels -15, -10, -5, 0 and +5. In each block,
            // row 0 starts with a value that rises block by block (23, 25, 27, 29, 32) and then
            // holds 25, 30, 35, 40, 46. Rows 1–3 start with 16, 19 and 22. The +5 block repeats
            // the 0 block row for row. C# rejects an initializer whose shape differs from [5,4,6],
            // so adding a block, row or column means changing the sizes too. Every cell is filled,
            // so no entry is null.
            Single?[,,] data = new Single?[5,4,6]
            {
                //Пересчет температуры наружнего воздуха
                //-15
                {
                    //IDU380; 
                    {23, 25, 30, 35, 40, 46},
                    //IDU480 
                    {16, 6.3f, 6.2f, 6.0f, 5.9f, 5.5f},
                    //IDU560
                    {19, 4.6f, 4.5f, 4.4f, 4.3f, 3.9f},
                    //IDU670
                    {22, 3.0f, 2.9f, 2.8f, 2.6f, 2.3f}
                },
                //-10
                {
                    //IDU380; 
                    {25, 25, 30, 35, 40, 46},
                    //IDU480
                    {16, 7.2f, 7.1f, 7.0f, 6.8f, 6.3f},
                    //IDU560 
                    {19, 5.6f, 5.5f, 5.3f, 5.1f, 4.8f},
                    //IDU670
                    {22, 3.9f, 3.8f, 3.7f, 3.5f, 3.2f}
                },
                //-5
                {
                    //IDU380; 
                    {27, 25, 30, 35, 40, 46},
                    //IDU480
                    {16, 8.1f,  7.9f,  7.6f,  7.2f,  6.3f},
                    //IDU560
                    {19, 6.5f,	6.5f,	6.3f,	6.0f,	5.8f},
                    //IDU670
                    {22, 4.8f, 4.7f, 4.6f, 4.4f, 4.1f}
                },
                //0            
                {
                    //IDU380; 
                    {29, 25, 30, 35, 40, 46},
                    //IDU480
                    {16, 8.1f,  7.9f,  7.6f,  7.2f,  6.3f},
                    //IDU560 
                    {19, 7.5f,	7.4f,	7.2f,	7.1f,	6.6f},
                    //IDU670 
                    {22, 5.9f,	5.6f,   5.5f,   5.4f,   5.1f}
                },
                //+5            			
                {
                    //IDU380; 
                    {32, 25, 30, 35, 40, 46},
                    //IDU480
                    {16, 8.1f,  7.9f,  7.6f,  7.2f,  6.3f},
                    //IDU560 
                    {19, 7.5f,	7.4f,	7.2f,	7.1f,	6.6f},
                    //IDU670 
                    {22, 5.9f,	5.6f,   5.5f,   5.4f,   5.1f}	
                }
            };
            // The grid is assigned only after it is fully built, so Data never holds a partial
            // table.
            Data = data;
        }
    }
}
