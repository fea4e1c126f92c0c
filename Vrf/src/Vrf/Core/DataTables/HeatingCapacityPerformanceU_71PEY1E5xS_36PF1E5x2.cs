/*
 * Fills one 1×4×6 grid, with row 0 holding column headers and column 0 holding row keys, then
 * hands it and a source note to the TableBase properties Data and Comment.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingCapacityPerformanceU_71PEY1E5xS_36PF1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PEY1E5xS_36PF1E5x2()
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

            temp[0, 1, 0] = 16f;
            temp[0, 1, 1] = 5.6f;
            temp[0, 1, 2] = 6.1f;
            temp[0, 1, 3] = 8.3f;
            temp[0, 1, 4] = 9.4f;
            temp[0, 1, 5] = 10.6f;

            temp[0, 2, 0] = 20f;
            temp[0, 2, 1] = 5.5f;
            temp[0, 2, 2] = 6f;
            temp[0, 2, 3] = 8.1f;
            temp[0, 2, 4] = 9.1f;
            temp[0, 2, 5] = 10.2f;

            // Row key 24 is in column 0. For example, temp[0, 3, 4] = 8.7 pairs it with header 10,
            // below the 9.4 found for row key 16.
            temp[0, 3, 0] = 24f;
            temp[0, 3, 1] = 5.2f;
            temp[0, 3, 2] = 5.7f;
            temp[0, 3, 3] = 7.8f;
            temp[0, 3, 4] = 8.7f;
            temp[0, 3, 5] = 9.8f;


            Data = temp;
        }
    }
}
