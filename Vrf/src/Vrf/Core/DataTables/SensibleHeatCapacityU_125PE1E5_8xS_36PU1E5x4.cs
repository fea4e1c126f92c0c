/*
 * Holds one fixed capacity table for TableBase. The constructor builds a 5 by 4 by 6 grid of
 * nullable floats and stores it, with a note naming the source document, in inherited members.
 */
using System.Windows.Forms;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PE1E5_8xS_36PU1E5x4 : TableBase
    {
        public SensibleHeatCapacityU_125PE1E5_8xS_36PU1E5x4()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Each of the five blocks mixes keys with values. Cell [b,0,0] is the block key (23,
            // 25, 27, 29, 32), and the rest of row 0 holds the column keys 25 to 46. Column 0 of
            // rows 1 to 3 holds the row keys 16, 19 and 22, and the other 15 cells are values. For
            // example, [0,2,2] is 8.5 under keys 23, 19 and 30.
            float?[,,] data = new float?[,,]
            {
                {
                    {23, 25, 30, 35, 40, 46},
                    {16,  11.8f, 11.9f, 11.5f, 11.4f, 8.3f},
                    {19.0f, 8.4f, 8.5f, 8.2f, 8.0f, 6.7f},
                    {22.0f, 5.1f, 5.0f, 4.9f, 4.6f, 3.4f}
                },
                {
                    {25, 25, 30, 35, 40, 46},
                    {16, 13.2f, 13.2f, 12.7f, 11.8f, 8.6f},
                    {19, 11,   11.1f, 10.7f, 10.5f, 9.1f},
                    {22, 7.6f,  7.6f,  7.3f,  7.1f,  5.8f}
                },
                {
                    {27, 25, 30, 35, 40, 46},
                    {16, 13.6f, 13.6f, 13.1f, 12.2f, 8.9f},
                    {19, 13.7f, 13.8f, 13.3f, 13.0f, 9.5f},
                    {22, 10.3f, 10.3f, 9.9f, 9.7f, 8.2f}
                },
                {
                    {29, 25, 30, 35, 40, 46},
                    {16, 13.8f, 13.8f, 13.3f, 12.4f, 9.0f},
                    {19, 14.8f, 14.8f, 14.2f, 13.2f, 9.7f},
                    {22, 12.8f, 12.9f, 12.5f, 12.4f, 10.6f}
                },
                {
                    {32, 25, 30, 35, 40, 46},
                    {16, 14.0f, 14.0f, 13.5f, 12.6f, 9.2f},
                    {19, 15.0f, 15.0f, 14.4f, 13.4f, 9.8f},
                    {22, 13.0f, 13.1f, 12.7f, 12.6f, 10.7f}
                }
            };
            Data = data;
        }
    }
}
