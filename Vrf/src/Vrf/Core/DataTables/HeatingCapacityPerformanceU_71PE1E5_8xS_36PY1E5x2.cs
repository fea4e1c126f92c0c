/*
 * Fills one 1×4×6 grid, with row 0 holding column headers and column 0 holding row keys, then
 * hands it and a source note to the TableBase properties Data and Comment.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingCapacityPerformanceU_71PE1E5_8xS_36PY1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_71PE1E5_8xS_36PY1E5x2()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";


            // The first dimension has size 1, so every cell sits in layer 0. All 24 cells are
            // filled below, so none stays null.
            float?[,,] temp = new float?[1, 4, 6];

            temp[0, 0, 0] = 0f;
            temp[0, 0, 1] = -5f;
            temp[0, 0, 2] = 0;
            temp[0, 0, 3] = 6f;
            temp[0, 0, 4] = 10;
            temp[0, 0, 5] = 15f;

            temp[0, 1, 0] = 16f;
            temp[0, 1, 1] = 8.2f;
            temp[0, 1, 2] = 8.5f;
            temp[0, 1, 3] = 9.7f;
            temp[0, 1, 4] = 9.9f;
            temp[0, 1, 5] = 9.9f;

            // Row key 20 is in column 0. For example, temp[0, 2, 1] = 7.8 sits under header -5,
            // and the last three cells repeat 9.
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
