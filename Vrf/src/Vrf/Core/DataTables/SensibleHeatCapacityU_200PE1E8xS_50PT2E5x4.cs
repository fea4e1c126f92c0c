/*
 * Builds a fixed lookup grid of nullable floats in the constructor and passes it, with a source
 * note, to the Data and Comment members inherited from TableBase. The grid is five slices of four
 * rows by six columns. In each slice, row 0 holds one changing number in column 0 followed by the
 * shared column keys 25, 30, 35, 40 and 46. Rows 1 to 3 hold the keys 16, 19 and 22 in column 0
 * followed by five values.
 */
#region Using


#endregion

namespace Vrf.Core.DataTables {
    internal class SensibleHeatCapacityU_200PE1E8xS_50PT2E5x4 : TableBase {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SensibleHeatCapacityU_200PE1E8xS_50PT2E5x4"/> class.
        /// </summary>
        public SensibleHeatCapacityU_200PE1E8xS_50PT2E5x4() {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Indices are slice, row, column. All 120 cells are assigned below, so no cell is left
            // null even though the element type allows it, and every index written must stay below
            // 5, 4 and 6.
            var result = new float?[5, 4, 6];

            // The top-left cell of each slice is the only key that changes between slices: 23
            // here, then 25, 27, 29 and 32. Whole-number literals such as 23 convert to float? on
            // their own, but fractional ones need the f suffix because a double literal does not
            // convert.
            result[0, 0, 0] = 23; result[0, 0, 1] = 25; result[0, 0, 2] = 30; result[0, 0, 3] = 35; result[0, 0, 4] = 40; result[0, 0, 5] = 46;
            result[0, 1, 0] = 16; result[0, 1, 1] = 4.4f; result[0, 1, 2] = 4.2f; result[0, 1, 3] = 4.0f; result[0, 1, 4] = 3.9f; result[0, 1, 5] = 3.4f;
            result[0, 2, 0] = 19; result[0, 2, 1] = 3.5f; result[0, 2, 2] = 3.3f; result[0, 2, 3] = 3.1f; result[0, 2, 4] = 3.0f; result[0, 2, 5] = 2.5f;
            result[0, 3, 0] = 22; result[0, 3, 1] = 2.6f; result[0, 3, 2] = 2.4f; result[0, 3, 3] = 2.3f; result[0, 3, 4] = 2.2f; result[0, 3, 5] = 1.7f;

            result[1, 0, 0] = 25; result[1, 0, 1] = 25; result[1, 0, 2] = 30; result[1, 0, 3] = 35; result[1, 0, 4] = 40; result[1, 0, 5] = 46;
            result[1, 1, 0] = 16; result[1, 1, 1] = 5; result[1, 1, 2] = 4.8f; result[1, 1, 3] = 4.6f; result[1, 1, 4] = 4.5f; result[1, 1, 5] = 3.9f;
            result[1, 2, 0] = 19; result[1, 2, 1] = 4; result[1, 2, 2] = 3.9f; result[1, 2, 3] = 3.7f; result[1, 2, 4] = 3.6f; result[1, 2, 5] = 3;
            result[1, 3, 0] = 22; result[1, 3, 1] = 3.2f; result[1, 3, 2] = 3; result[1, 3, 3] = 2.8f; result[1, 3, 4] = 2.7f; result[1, 3, 5] = 2.2f;

            result[2, 0, 0] = 27; result[2, 0, 1] = 25; result[2, 0, 2] = 30; result[2, 0, 3] = 35; result[2, 0, 4] = 40; result[2, 0, 5] = 46;
            result[2, 1, 0] = 16; result[2, 1, 1] = 5.5f; result[2, 1, 2] = 5.3f; result[2, 1, 3] = 5.1f; result[2, 1, 4] = 5; result[2, 1, 5] = 3.9f;
            result[2, 2, 0] = 19; result[2, 2, 1] = 4.6f; result[2, 2, 2] = 4.4f; result[2, 2, 3] = 4.2f; result[2, 2, 4] = 4.1f; result[2, 2, 5] = 3.6f;
            result[2, 3, 0] = 22; result[2, 3, 1] = 3.7f; result[2, 3, 2] = 3.5f; result[2, 3, 3] = 3.3f; result[2, 3, 4] = 3.2f; result[2, 3, 5] = 2.7f;

            result[3, 0, 0] = 29; result[3, 0, 1] = 25; result[3, 0, 2] = 30; result[3, 0, 3] = 35; result[3, 0, 4] = 40; result[3, 0, 5] = 46;
            result[3, 1, 0] = 16; result[3, 1, 1] = 5.9f; result[3, 1, 2] = 5.6f; result[3, 1, 3] = 5.2f; result[3, 1, 4] = 5.0f; result[3, 1, 5] = 3.9f;
            result[3, 2, 0] = 19; result[3, 2, 1] = 5.1f; result[3, 2, 2] = 4.9f; result[3, 2, 3] = 4.7f; result[3, 2, 4] = 4.7f; result[3, 2, 5] = 4.1f;
            result[3, 3, 0] = 22; result[3, 3, 1] = 4.2f; result[3, 3, 2] = 4.0f; result[3, 3, 3] = 3.8f; result[3, 3, 4] = 3.8f; result[3, 3, 5] = 3.3f;

            result[4, 0, 0] = 32; result[4, 0, 1] = 25; result[4, 0, 2] = 30; result[4, 0, 3] = 35; result[4, 0, 4] = 40; result[4, 0, 5] = 46;
            // The three value rows of slice 4 are identical to those of slice 3. Along every value
            // row the numbers never rise from column 1 to column 5, as in 5.9, 5.6, 5.2, 5.0, 3.9
            // here.
            result[4, 1, 0] = 16; result[4, 1, 1] = 5.9f; result[4, 1, 2] = 5.6f; result[4, 1, 3] = 5.2f; result[4, 1, 4] = 5.0f; result[4, 1, 5] = 3.9f;
            result[4, 2, 0] = 19; result[4, 2, 1] = 5.1f; result[4, 2, 2] = 4.9f; result[4, 2, 3] = 4.7f; result[4, 2, 4] = 4.7f; result[4, 2, 5] = 4.1f;
            result[4, 3, 0] = 22; result[4, 3, 1] = 4.2f; result[4, 3, 2] = 4.0f; result[4, 3, 3] = 3.8f; result[4, 3, 4] = 3.8f; result[4, 3, 5] = 3.3f;

            // Data receives the grid only after every cell has been written.
            Data = result;
        }

        #endregion

    }
}
