/*
 * Fills a fixed heating capacity grid in Data. Unlike the flat tables, the figures here change
 * with the column key as well as the row key. Row 0 holds the column keys, and column 0 holds the
 * row keys.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingCapacityPerformanceU_100PEY1E5_8xCZ_280PAH1 : TableBase
    {
        public HeatingCapacityPerformanceU_100PEY1E5_8xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // One slab of four rows and six columns. All cells are assigned.
            var data = new float?[1, 4, 6];

            data[0, 0, 0] = 0;
            data[0, 0, 1] = -5;
            data[0, 0, 2] = 0;
            data[0, 0, 3] = 6;
            data[0, 0, 4] = 10;
            data[0, 0, 5] = 15;
            data[0, 1, 0] = 16;
            data[0, 1, 1] = (float)13.4;
            data[0, 1, 2] = (float)13.9;
            data[0, 1, 3] = (float)14.9;
            data[0, 1, 4] = (float)13.9;
            data[0, 1, 5] = (float)15.6;
            data[0, 2, 0] = 20;
            // Within row key 20 the figures go 12.4, 12.9, 13.8, 12.9 and 14.5 for column keys -5,
            // 0, 6, 10 and 15. For example, column key 6 gives 13.8 and column key 10 gives 12.9.
            data[0, 2, 1] = (float)12.4;
            data[0, 2, 2] = (float)12.9;
            data[0, 2, 3] = (float)13.8;
            data[0, 2, 4] = (float)12.9;
            data[0, 2, 5] = (float)14.5;
            data[0, 3, 0] = 24;
            data[0, 3, 1] = (float)11.6;
            data[0, 3, 2] = (float)12.1;
            data[0, 3, 3] = (float)12.9;
            // The cast is kept even on the whole number 12, matching the other cells. A plain 12
            // would also convert to float? without it.
            data[0, 3, 4] = (float)12;
            data[0, 3, 5] = (float)13.5;
            Data = data;
        }
    }
}
