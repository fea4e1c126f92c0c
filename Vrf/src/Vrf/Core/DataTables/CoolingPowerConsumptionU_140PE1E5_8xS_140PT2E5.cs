/*
 * Fills the same five-slice, four-row, six-column layout of nullable floats as the neighbouring
 * table, and assigns it to Data with the same Comment source string. The header cells match that
 * table exactly: 23, 25, 27, 29 and 32 in [s,0,0], 25 to 46 across row 0, and 16, 19 and 22 down
 * column 0. Only the value block differs. Every value here is lower than the one at the same
 * position there, for example [0,1,1] is 4.58 here against 4.87.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_140PE1E5_8xS_140PT2E5 : TableBase
    {
        /// <summary>
        /// One array is built per instance, and the 120 assignments below reach every cell, so no
        /// element keeps its default null.
        /// </summary>
        public CoolingPowerConsumptionU_140PE1E5_8xS_140PT2E5()
            : base()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The bounds 5, 4 and 6 allow indices up to 4, 3 and 5, which are exactly the largest
            // used in the assignments below.
            Single?[, ,] data = new Single?[5, 4, 6];
            // Row 0 of each slice is a header row. The corner cell changes per slice, while
            // columns 1 to 5 repeat 25, 30, 35, 40 and 46 in all five slices.
            data[0, 0, 0] = 23f;
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 46f;
            // Column 0 of rows 1 to 3 holds 16, 19 and 22. The values begin at column 1, so
            // [0,3,3] = 5.65 lines up with row header 22 and column header 35.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 4.58f;
            data[0, 1, 2] = 4.93f;
            data[0, 1, 3] = 5.24f;
            data[0, 1, 4] = 5.45f;
            data[0, 1, 5] = 4.45f;
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 4.78f;
            data[0, 2, 2] = 5.14f;
            data[0, 2, 3] = 5.47f;
            data[0, 2, 4] = 5.68f;
            data[0, 2, 5] = 4.65f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 4.95f;
            data[0, 3, 2] = 5.32f;
            data[0, 3, 3] = 5.65f;
            data[0, 3, 4] = 5.88f;
            data[0, 3, 5] = 4.81f;
            // Within this slice, the values rise with the row header and from column 1 to column
            // 4, then drop at column 5, for example 4.66, 5.01, 5.33, 5.54, then 4.53 in row 1.
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 4.66f;
            data[1, 1, 2] = 5.01f;
            data[1, 1, 3] = 5.33f;
            data[1, 1, 4] = 5.54f;
            data[1, 1, 5] = 4.53f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 4.86f;
            data[1, 2, 2] = 5.22f;
            data[1, 2, 3] = 5.56f;
            data[1, 2, 4] = 5.78f;
            data[1, 2, 5] = 4.72f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 5.03f;
            data[1, 3, 2] = 5.4f;
            data[1, 3, 3] = 5.75f;
            data[1, 3, 4] = 5.98f;
            data[1, 3, 5] = 4.89f;
            // The middle slice, with 27 in its corner cell. [2,2,3] = 5.65 here, against 6 at the
            // same position in the neighbouring table.
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 4.74f;
            data[2, 1, 2] = 5.09f;
            data[2, 1, 3] = 5.42f;
            data[2, 1, 4] = 5.63f;
            data[2, 1, 5] = 4.6f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 4.94f;
            data[2, 2, 2] = 5.31f;
            data[2, 2, 3] = 5.65f;
            data[2, 2, 4] = 5.88f;
            data[2, 2, 5] = 4.8f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 5.11f;
            data[2, 3, 2] = 5.49f;
            data[2, 3, 3] = 5.85f;
            data[2, 3, 4] = 6.08f;
            data[2, 3, 5] = 4.97f;
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 4.75f;
            data[3, 1, 2] = 5.1f;
            data[3, 1, 3] = 5.43f;
            data[3, 1, 4] = 5.65f;
            data[3, 1, 5] = 4.62f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 4.96f;
            data[3, 2, 2] = 5.32f;
            data[3, 2, 3] = 5.66f;
            data[3, 2, 4] = 5.89f;
            data[3, 2, 5] = 4.81f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 5.13f;
            data[3, 3, 2] = 5.51f;
            data[3, 3, 3] = 5.86f;
            data[3, 3, 4] = 6.09f;
            data[3, 3, 5] = 4.98f;
            // The last slice, with 32 in its corner cell. Its largest value is [4,3,4] = 6.11.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 4.76f;
            data[4, 1, 2] = 5.12f;
            data[4, 1, 3] = 5.44f;
            data[4, 1, 4] = 5.66f;
            data[4, 1, 5] = 4.63f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 4.97f;
            data[4, 2, 2] = 5.34f;
            data[4, 2, 3] = 5.68f;
            data[4, 2, 4] = 5.91f;
            data[4, 2, 5] = 4.83f;
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 5.14f;
            data[4, 3, 2] = 5.52f;
            data[4, 3, 3] = 5.87f;
            data[4, 3, 4] = 6.11f;
            data[4, 3, 5] = 4.99f;
            // The grid is published only after every cell is set, so Data is not left holding an
            // incomplete array by this constructor.
            this.Data = data;
        }
    }
}
