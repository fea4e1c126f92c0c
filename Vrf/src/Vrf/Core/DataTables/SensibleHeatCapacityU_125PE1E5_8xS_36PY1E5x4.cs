/*
 * Holds a second fixed capacity table with the same key layout as the table above but different
 * values. The constructor builds the grid and stores it, with a source note, in members inherited
 * from TableBase.
 */
using System.Windows.Forms;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PE1E5_8xS_36PY1E5x4 : TableBase
    {
        public SensibleHeatCapacityU_125PE1E5_8xS_36PY1E5x4()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The keys match the other table: 23 to 32 in each [b,0,0], then 25, 30, 35, 40 and 46
            // across row 0, and 16, 19 and 22 down column 0. [4,1,1] is 14.0 in both tables, while
            // [0,1,1] is 9.7 here against 11.8 there.
            float?[,,] data = new float?[,,]
            {
                {
                    {23, 25, 30, 35, 40, 46},
                    {16, 9.7f, 9.7f, 9.4f, 9.2f, 7.8f},
                    {19, 7.3f, 7.4f, 7.1f, 6.8f, 5.4f},
                    {22, 5.1f, 5.0f, 4.9f, 4.5f, 3.3f}
                },
                {
                    {25, 25, 30, 35, 40, 46},
                    {16, 11.6f, 11.6f, 11.2f, 11.0f, 8.6f},
                    {19, 9.1f, 9.2f, 8.9f, 8.6f, 7.1f},
                    {22, 6.8f, 6.8f, 6.6f, 6.3f, 4.9f}
                },
                {
                    {27, 25, 30, 35, 40, 46},
                    {16, 13.4f, 13.5f, 13.1f, 12.2f, 8.9f},
                    {19, 11.1f, 11.0f, 10.6f, 10.4f, 8.9f},
                    {22, 8.7f,  8.7f,  8.3f,  8.1f,  6.6f}
                },
                {
                    {29, 25, 30, 35, 40, 46},
                    {16, 13.8f, 13.8f, 13.3f, 12.4f, 9.0f},
                    {19, 12.7f, 12.8f, 12.4f, 12.1f, 9.7f},
                    {22, 10.4f, 10.4f,  10.1f, 9.9f, 8.3f}
                },
                {
                    {32, 25, 30, 35, 40, 46},
                    {16, 14.0f, 14.0f, 13.5f, 12.6f, 9.2f},
                    {19, 12.9f, 13.0f, 12.6f, 12.3f, 9.8f},
                    {22, 10.5f, 10.5f, 10.3f, 10.0f, 8.3f}
                }
            };
            // The grid is stored whole, keys included, so a reader reaches values only past row 0
            // and column 0 of each block.
            Data = data;
        }
    }
}
