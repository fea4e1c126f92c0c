/*
 * Builds one fixed lookup table in the constructor and hands it to the TableBase base class
 * through the inherited Comment and Data members. The data is a 5×4×6 grid read as five stacked
 * two-dimensional tables. In each slice, cell [s,0,0] holds the slice's key, the rest of row 0
 * holds five column headings, and column 0 of rows 1 to 3 holds three row headings. The remaining
 * 3×5 cells hold the table values. Nothing is computed: each of the 120 cells is written once and
 * the array is published at the end.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PE1E5_8xS_125PU1E5 : TableBase
    {
        #region Constructors

        /// <summary>
        /// Every cell of the array is assigned below, so although the element type is nullable, no
        /// entry is left null once construction finishes.
        /// </summary>
        public SensibleHeatCapacityU_125PE1E5_8xS_125PU1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The dimensions are slice (5), row (4: one header row plus three data rows) and
            // column (6: one header column plus five data columns); changing a size means every
            // index below must still fit it.
            Single?[,,] data = new Single?[5, 4, 6];

            // Slice 0 stores its key 23 in [0,0,0], followed by the column headings 25, 30, 35,
            // 40, 46; these same headings are repeated in every slice.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;

            // Row heading 16, then one value per column heading; for example, data[0,1,2] = 9.6 is
            // the value at row 16, column 30, in slice 23.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 9.5f;
            data[0, 1, 2] = 9.6f;
            data[0, 1, 3] = 9.3f;
            data[0, 1, 4] = 9.0f;
            data[0, 1, 5] = 7.6f;

            data[0, 2, 0] = 19;
            data[0, 2, 1] = 7.3f;
            data[0, 2, 2] = 7.3f;
            data[0, 2, 3] = 7.0f;
            data[0, 2, 4] = 6.8f;
            data[0, 2, 5] = 5.4f;

            data[0, 3, 0] = 22;
            data[0, 3, 1] = 5.1f;
            data[0, 3, 2] = 5.0f;
            data[0, 3, 3] = 4.9f;
            data[0, 3, 4] = 4.5f;
            data[0, 3, 5] = 3.3f;


            // Slice keys rise from slice to slice (23, 25, 27, 29, 32) while the row headings 16,
            // 19, 22 stay the same, so only the key and the body values differ between slices.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;

            data[1, 1, 0] = 16;
            data[1, 1, 1] = 11.3f;
            data[1, 1, 2] = 11.4f;
            data[1, 1, 3] = 11.0f;
            data[1, 1, 4] = 10.7f;
            data[1, 1, 5] = 8.6f;

            data[1, 2, 0] = 19;
            data[1, 2, 1] = 8.9f;
            data[1, 2, 2] = 9.0f;
            data[1, 2, 3] = 8.6f;
            data[1, 2, 4] = 8.4f;
            data[1, 2, 5] = 6.9f;

            data[1, 3, 0] = 22;
            data[1, 3, 1] = 6.8f;
            data[1, 3, 2] = 6.7f;
            data[1, 3, 3] = 6.6f;
            data[1, 3, 4] = 6.1f;
            data[1, 3, 5] = 4.8f;


            // Worked read-out: data[2,2,3] = 10.4 pairs slice key 27 with row heading 19
            // (data[2,2,0]) and column heading 35 (data[2,0,3]).
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;

            data[2, 1, 0] = 16;
            data[2, 1, 1] = 13.2f;
            data[2, 1, 2] = 13.2f;
            data[2, 1, 3] = 12.8f;
            data[2, 1, 4] = 12.2f;
            data[2, 1, 5] = 8.9f;

            data[2, 2, 0] = 19;
            data[2, 2, 1] = 10.7f;
            data[2, 2, 2] = 10.8f;
            data[2, 2, 3] = 10.4f;
            data[2, 2, 4] = 10.1f;
            data[2, 2, 5] = 8.6f;

            data[2, 3, 0] = 22;
            data[2, 3, 1] = 8.5f;
            data[2, 3, 2] = 8.5f;
            data[2, 3, 3] = 8.2f;
            data[2, 3, 4] = 7.9f;
            data[2, 3, 5] = 6.4f;


            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;

            data[3, 1, 0] = 16;
            data[3, 1, 1] = 13.8f;
            data[3, 1, 2] = 13.8f;
            data[3, 1, 3] = 13.3f;
            data[3, 1, 4] = 12.4f;
            data[3, 1, 5] = 9.0f;

            data[3, 2, 0] = 19;
            data[3, 2, 1] = 12.5f;
            data[3, 2, 2] = 12.5f;
            data[3, 2, 3] = 12.0f;
            data[3, 2, 4] = 11.8f;
            data[3, 2, 5] = 9.7f;

            data[3, 3, 0] = 22;
            data[3, 3, 1] = 10.2f;
            data[3, 3, 2] = 10.2f;
            data[3, 3, 3] = 9.9f;
            data[3, 3, 4] = 9.6f;
            data[3, 3, 5] = 8.0f;


            // Last slice, key 32; index 4 is the upper bound of the first dimension, so adding a
            // slice would also require raising the array size.
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;

            data[4, 1, 0] = 16;
            data[4, 1, 1] = 14.0f;
            data[4, 1, 2] = 14.0f;
            data[4, 1, 3] = 13.5f;
            data[4, 1, 4] = 12.6f;
            data[4, 1, 5] = 9.2f;

            data[4, 2, 0] = 19;
            data[4, 2, 1] = 12.7f;
            data[4, 2, 2] = 12.6f;
            data[4, 2, 3] = 12.2f;
            data[4, 2, 4] = 12.0f;
            data[4, 2, 5] = 9.8f;

            data[4, 3, 0] = 22;
            data[4, 3, 1] = 10.3f;
            data[4, 3, 2] = 10.4f;
            data[4, 3, 3] = 10.0f;
            data[4, 3, 4] = 9.8f;
            data[4, 3, 5] = 8.1f;

            // Data is set only after all cells are filled, so the base class receives the finished
            // grid.
            Data = data;
        }

        #endregion
    }
}
