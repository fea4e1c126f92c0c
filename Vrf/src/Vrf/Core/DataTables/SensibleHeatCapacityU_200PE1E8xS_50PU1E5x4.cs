/*
 * Fills a five-slice, four-row, six-column grid of nullable floats and hands it, with the same
 * source note, to the Data and Comment members of TableBase. It uses the same key layout as
 * SensibleHeatCapacityU_200PE1E8xS_50PT2E5x4: a header row of column keys 25 to 46, and row keys
 * 16, 19 and 22, in every slice. Only some of the values differ, for example 4.3 instead of 4.4 in
 * the first value cell of slice 0.
 */
#region Using


#endregion

namespace Vrf.Core.DataTables {
    internal class SensibleHeatCapacityU_200PE1E8xS_50PU1E5x4 : TableBase {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SensibleHeatCapacityU_200PE1E8xS_50PU1E5x4"/> class.
        /// </summary>
        public SensibleHeatCapacityU_200PE1E8xS_50PU1E5x4() {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Each of the 120 cells gets a value below, so none stays null. Adding a row or column
            // means enlarging these bounds first, or the new assignment throws
            // IndexOutOfRangeException.
            var result = new float?[5, 4, 6];

            result[0, 0, 0] = 23; result[0, 0, 1] = 25; result[0, 0, 2] = 30; result[0, 0, 3] = 35; result[0, 0, 4] = 40; result[0, 0, 5] = 46;
            // Row key 16 sits in column 0, and the values under column keys 25 to 46 follow.
            // Across this row they fall from 4.3 to 3.4, and no value row in this table rises from
            // left to right.
            result[0, 1, 0] = 16; result[0, 1, 1] = 4.3f; result[0, 1, 2] = 4.2f; result[0, 1, 3] = 4.0f; result[0, 1, 4] = 3.9f; result[0, 1, 5] = 3.4f;
            result[0, 2, 0] = 19; result[0, 2, 1] = 3.4f; result[0, 2, 2] = 3.2f; result[0, 2, 3] = 3.0f; result[0, 2, 4] = 2.9f; result[0, 2, 5] = 2.5f;
            result[0, 3, 0] = 22; result[0, 3, 1] = 2.4f; result[0, 3, 2] = 2.2f; result[0, 3, 3] = 2.1f; result[0, 3, 4] = 2.0f; result[0, 3, 5] = 1.6f;

            result[1, 0, 0] = 25; result[1, 0, 1] = 25; result[1, 0, 2] = 30; result[1, 0, 3] = 35; result[1, 0, 4] = 40; result[1, 0, 5] = 46;
            result[1, 1, 0] = 16; result[1, 1, 1] = 4.9f; result[1, 1, 2] = 4.8f; result[1, 1, 3] = 4.6f; result[1, 1, 4] = 4.5f; result[1, 1, 5] = 3.9f;
            result[1, 2, 0] = 19; result[1, 2, 1] = 4; result[1, 2, 2] = 3.8f; result[1, 2, 3] = 3.6f; result[1, 2, 4] = 3.5f; result[1, 2, 5] = 3.1f;
            result[1, 3, 0] = 22; result[1, 3, 1] = 3; result[1, 3, 2] = 2.8f; result[1, 3, 3] = 2.7f; result[1, 3, 4] = 2.6f; result[1, 3, 5] = 2.1f;

            result[2, 0, 0] = 27; result[2, 0, 1] = 25; result[2, 0, 2] = 30; result[2, 0, 3] = 35; result[2, 0, 4] = 40; result[2, 0, 5] = 46;
            result[2, 1, 0] = 16; result[2, 1, 1] = 5.5f; result[2, 1, 2] = 5.4f; result[2, 1, 3] = 5.2f; result[2, 1, 4] = 5.0f; result[2, 1, 5] = 3.9f;
            result[2, 2, 0] = 19; result[2, 2, 1] = 4.5f; result[2, 2, 2] = 4.4f; result[2, 2, 3] = 4.2f; result[2, 2, 4] = 4.1f; result[2, 2, 5] = 3.7f;
            result[2, 3, 0] = 22; result[2, 3, 1] = 3.6f; result[2, 3, 2] = 3.4f; result[2, 3, 3] = 3.3f; result[2, 3, 4] = 3.2f; result[2, 3, 5] = 2.7f;

            result[3, 0, 0] = 29; result[3, 0, 1] = 25; result[3, 0, 2] = 30; result[3, 0, 3] = 35; result[3, 0, 4] = 40; result[3, 0, 5] = 46;
            result[3, 1, 0] = 16; result[3, 1, 1] = 5.9f; result[3, 1, 2] = 5.6f; result[3, 1, 3] = 5.2f; result[3, 1, 4] = 5.0f; result[3, 1, 5] = 3.9f;
            result[3, 2, 0] = 19; result[3, 2, 1] = 5.2f; result[3, 2, 2] = 5.0f; result[3, 2, 3] = 4.8f; result[3, 2, 4] = 4.7f; result[3, 2, 5] = 4.2f;
            result[3, 3, 0] = 22; result[3, 3, 1] = 4.2f; result[3, 3, 2] = 4.0f; result[3, 3, 3] = 3.8f; result[3, 3, 4] = 3.8f; result[3, 3, 5] = 3.3f;

            result[4, 0, 0] = 32; result[4, 0, 1] = 25; result[4, 0, 2] = 30; result[4, 0, 3] = 35; result[4, 0, 4] = 40; result[4, 0, 5] = 46;
            // Slice 4 repeats the value rows of slice 3 exactly and differs only in its top-left
            // key, 32 instead of 29.
            result[4, 1, 0] = 16; result[4, 1, 1] = 5.9f; result[4, 1, 2] = 5.6f; result[4, 1, 3] = 5.2f; result[4, 1, 4] = 5.0f; result[4, 1, 5] = 3.9f;
            result[4, 2, 0] = 19; result[4, 2, 1] = 5.2f; result[4, 2, 2] = 5.0f; result[4, 2, 3] = 4.8f; result[4, 2, 4] = 4.7f; result[4, 2, 5] = 4.2f;
            result[4, 3, 0] = 22; result[4, 3, 1] = 4.2f; result[4, 3, 2] = 4.0f; result[4, 3, 3] = 3.8f; result[4, 3, 4] = 3.8f; result[4, 3, 5] = 3.3f;

            // Data is set once, after the grid is complete.
            Data = result;
        }

        #endregion

    }
}
