/*
 * Creates an unchanging heating capacity grid and stores it through Data. Keys sit along row 0 and
 * column 0, and the figures fill the other cells.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingCapacityPerformanceU_100PE1E5_8xS_50PN1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_100PE1E5_8xS_50PN1E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // Four rows by six columns, one slab deep. The nullable cells all receive values
            // below.
            var data = new float?[1, 4, 6];

            data[0, 0, 0] = 0;
            data[0, 0, 1] = -5;
            data[0, 0, 2] = 0;
            data[0, 0, 3] = 6;
            data[0, 0, 4] = 10;
            data[0, 0, 5] = 15;
            // Each data row holds a single figure for all column keys. Row key 16 gives 15.1
            // whether the column key is -5, 0, 6, 10 or 15.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = (float)15.1;
            data[0, 1, 2] = (float)15.1;
            data[0, 1, 3] = (float)15.1;
            data[0, 1, 4] = (float)15.1;
            data[0, 1, 5] = (float)15.1;
            data[0, 2, 0] = 20;
            data[0, 2, 1] = 14;
            data[0, 2, 2] = 14;
            data[0, 2, 3] = 14;
            data[0, 2, 4] = 14;
            data[0, 2, 5] = 14;
            data[0, 3, 0] = 24;
            data[0, 3, 1] = (float)13.1;
            data[0, 3, 2] = (float)13.1;
            data[0, 3, 3] = (float)13.1;
            data[0, 3, 4] = (float)13.1;
            data[0, 3, 5] = (float)13.1;
            Data = data;
        }
    }
}
