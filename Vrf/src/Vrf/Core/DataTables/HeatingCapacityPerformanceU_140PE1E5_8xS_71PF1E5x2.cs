/*
 * Builds a constant 1×4×6 grid of nullable floats in its constructor and stores it through the
 * TableBase members Data and Comment. Each of the 24 cells receives a value, so the nullable type
 * never holds null here.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// HeatingCapacityPerformanceU_140PE1E5_8xS_71PF1E5x2
    /// </summary>
    internal class HeatingCapacityPerformanceU_140PE1E5_8xS_71PF1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_140PE1E5_8xS_71PF1E5x2()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";

            // Cells are addressed as data[0, row, column]; the first dimension has length one.
            float?[,,] data = new float?[1, 4, 6];

            data[0, 0, 0] = 0;
            data[0, 0, 1] = -5;
            data[0, 0, 2] = 0;
            data[0, 0, 3] = 6;
            data[0, 0, 4] = 10;
            data[0, 0, 5] = 15;
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 18.1f;
            data[0, 1, 2] = 19.2f;
            data[0, 1, 3] = 19.4f;
            data[0, 1, 4] = 19.4f;
            data[0, 1, 5] = 19.4f;
            data[0, 2, 0] = 20;
            data[0, 2, 1] = 16.7f;
            data[0, 2, 2] = 17.8f;
            data[0, 2, 3] = 18;
            data[0, 2, 4] = 18;
            data[0, 2, 5] = 18;
            // Row 3 opens with 24 in column 0, then runs 15.7, 16.7 and 16.9 three times.
            data[0, 3, 0] = 24;
            data[0, 3, 1] = 15.7f;
            data[0, 3, 2] = 16.7f;
            data[0, 3, 3] = 16.9f;
            data[0, 3, 4] = 16.9f;
            data[0, 3, 5] = 16.9f;

            Data = data;
        }
    }
}
