/*
 * Fills one 1×4×6 grid, with row 0 holding column headers and column 0 holding row keys, then
 * hands it and a source note to the TableBase properties Data and Comment.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingCapacityPerformanceU_71PE1E5_8xS_36PU1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PE1E5_8xS_36PU1E5x2()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";


            float?[,,] temp = new float?[1, 4, 6];

            // The headers run in ascending order: -5, 0, 6, 10 and 15.
            temp[0, 0, 0] = 0f;
            temp[0, 0, 1] = -5f;
            temp[0, 0, 2] = 0;
            temp[0, 0, 3] = 6f;
            temp[0, 0, 4] = 10;
            temp[0, 0, 5] = 15f;

            // Rows 1 to 3 are keyed 16, 20 and 24 in column 0. For example, temp[0, 2, 3] = 9
            // pairs row key 20 with header 6.
            temp[0, 1, 0] = 16f;
            temp[0, 1, 1] = 8.2f;
            temp[0, 1, 2] = 8.5f;
            temp[0, 1, 3] = 9.7f;
            temp[0, 1, 4] = 9.9f;
            temp[0, 1, 5] = 9.9f;

            temp[0, 2, 0] = 20f;
            temp[0, 2, 1] = 7.8f;
            temp[0, 2, 2] = 8.1f;
            temp[0, 2, 3] = 9f;
            temp[0, 2, 4] = 9f;
            temp[0, 2, 5] = 9f;

            temp[0, 3, 0] = 24f;
            temp[0, 3, 1] = 7.4f;
            temp[0, 3, 2] = 7.7f;
            temp[0, 3, 3] = 8.1f;
            temp[0, 3, 4] = 8.1f;
            temp[0, 3, 5] = 8.1f;


            Data = temp;
        }
    }
}
