/*
 * Builds a fixed three-dimensional grid of sensible cooling capacity figures in the constructor
 * and hands it to the inherited Data property, with a source note in Comment. The grid has five
 * slices, and each slice keeps its keys in its first row and first column and its values in the
 * remaining cells. Every figure is a literal; nothing is computed.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>Bảng tra công suất lạnh hiện</summary>
    class SensibleHeatCapacityU_100PEY1E5_8xS_100PN1E5 : TableBase
    {
        public SensibleHeatCapacityU_100PEY1E5_8xS_100PN1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The dimensions are slice, row and column: 5 slices, 4 rows (a key row plus three
            // value rows) and 6 columns (a key column plus five value columns). All 120 cells are
            // set below, so none stays null.
            var data = new float?[5, 4, 6];

            // Corner cell [i,0,0] holds the slice key (23 here), [i,0,1..5] hold the column keys
            // 25 to 43, and [i,r,0] hold the row keys 16, 19 and 22.
            data[0, 0, 0] = 23; data[0, 0, 1] = 25; data[0, 0, 2] = 30; data[0, 0, 3] = 35; data[0, 0, 4] = 40; data[0, 0, 5] = 43;
            // Across a row the values fall as the column key rises, here from 8.9 at 25 to 4.4 at
            // 43.
            data[0, 1, 0] = 16; data[0, 1, 1] = 8.9f; data[0, 1, 2] = 8.5f; data[0, 1, 3] = 8.2f; data[0, 1, 4] = 7.2f; data[0, 1, 5] = 4.4f;
            data[0, 2, 0] = 19; data[0, 2, 1] = 6.7f; data[0, 2, 2] = 6.3f; data[0, 2, 3] = 6.1f; data[0, 2, 4] = 5.4f; data[0, 2, 5] = 3.0f;
            data[0, 3, 0] = 22; data[0, 3, 1] = 4.5f; data[0, 3, 2] = 4.3f; data[0, 3, 3] = 4.0f; data[0, 3, 4] = 3.5f; data[0, 3, 5] = 1.8f;

            data[1, 0, 0] = 25; data[1, 0, 1] = 25; data[1, 0, 2] = 30; data[1, 0, 3] = 35; data[1, 0, 4] = 40; data[1, 0, 5] = 43;
            data[1, 1, 0] = 16; data[1, 1, 1] = 10.7f; data[1, 1, 2] = 10.2f; data[1, 1, 3] = 9.8f; data[1, 1, 4] = 8.7f; data[1, 1, 5] = 4.6f;
            data[1, 2, 0] = 19; data[1, 2, 1] = 8.3f; data[1, 2, 2] = 7.9f; data[1, 2, 3] = 7.7f; data[1, 2, 4] = 6.8f; data[1, 2, 5] = 4.0f;
            data[1, 3, 0] = 22; data[1, 3, 1] = 6.2f; data[1, 3, 2] = 5.9f; data[1, 3, 3] = 5.6f; data[1, 3, 4] = 4.8f; data[1, 3, 5] = 2.7f;

            // For example, data[2,2,3] = 9.3 is the value for slice key 27, row key 19 and column
            // key 35.
            data[2, 0, 0] = 27; data[2, 0, 1] = 25; data[2, 0, 2] = 30; data[2, 0, 3] = 35; data[2, 0, 4] = 40; data[2, 0, 5] = 43;
            data[2, 1, 0] = 16; data[2, 1, 1] = 11.9f; data[2, 1, 2] = 11.3f; data[2, 1, 3] = 10.8f; data[2, 1, 4] = 9.1f; data[2, 1, 5] = 4.8f;
            data[2, 2, 0] = 19; data[2, 2, 1] = 10.2f; data[2, 2, 2] = 9.7f; data[2, 2, 3] = 9.3f; data[2, 2, 4] = 8.4f; data[2, 2, 5] = 5.1f;
            data[2, 3, 0] = 22; data[2, 3, 1] = 7.9f; data[2, 3, 2] = 7.6f; data[2, 3, 3] = 7.2f; data[2, 3, 4] = 6.3f; data[2, 3, 5] = 3.8f;

            data[3, 0, 0] = 29; data[3, 0, 1] = 25; data[3, 0, 2] = 30; data[3, 0, 3] = 35; data[3, 0, 4] = 40; data[3, 0, 5] = 43;
            data[3, 1, 0] = 16; data[3, 1, 1] = 12.1f; data[3, 1, 2] = 11.5f; data[3, 1, 3] = 10.9f; data[3, 1, 4] = 9.3f; data[3, 1, 5] = 4.8f;
            data[3, 2, 0] = 19; data[3, 2, 1] = 11.9f; data[3, 2, 2] = 11.3f; data[3, 2, 3] = 10.9f; data[3, 2, 4] = 9.8f; data[3, 2, 5] = 5.2f;
            data[3, 3, 0] = 22; data[3, 3, 1] = 9.5f; data[3, 3, 2] = 9.1f; data[3, 3, 3] = 8.8f; data[3, 3, 4] = 7.8f; data[3, 3, 5] = 4.8f;

            data[4, 0, 0] = 32; data[4, 0, 1] = 25; data[4, 0, 2] = 30; data[4, 0, 3] = 35; data[4, 0, 4] = 40; data[4, 0, 5] = 43;
            data[4, 1, 0] = 16; data[4, 1, 1] = 12.3f; data[4, 1, 2] = 11.7f; data[4, 1, 3] = 11.1f; data[4, 1, 4] = 9.4f; data[4, 1, 5] = 4.9f;
            data[4, 2, 0] = 19; data[4, 2, 1] = 12.1f; data[4, 2, 2] = 11.5f; data[4, 2, 3] = 11.0f; data[4, 2, 4] = 10.0f; data[4, 2, 5] = 5.2f;
            data[4, 3, 0] = 22; data[4, 3, 1] = 9.6f; data[4, 3, 2] = 9.2f; data[4, 3, 3] = 8.9f; data[4, 3, 4] = 7.9f; data[4, 3, 5] = 4.8f;
            // Data is set only after the local array is filled.
            Data = data;
        }
    }
}
