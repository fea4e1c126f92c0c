/*
 * Builds a second constant table in code and passes it to TableBase through the inherited Comment
 * and Data members. It uses the same 5 by 4 by 6 layout and the same edge values as
 * SensibleHeatCapacityU_100PE1E5_8xS_36PU1E5x3. In most slices its inner cells are lower than in
 * that class. The array is filled cell by cell and assigned to Data only at the end.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members of its own. Only the constructor's values set it apart from the sibling
    /// table.
    /// </summary>
    internal class SensibleHeatCapacityU_100PE1E5_8xS_36PY1E5x3 : TableBase
    {
        public SensibleHeatCapacityU_100PE1E5_8xS_36PY1E5x3()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // All 120 cells of the 5 by 4 by 6 array are assigned below, so no element is left
            // null.
            Nullable<Single>[,,] data = new Nullable<Single>[5, 4, 6];
            // Column 0 of row 0 is the slice's own value (23, 25, 27, 29, 32). Columns 1 to 5
            // repeat 25, 30, 35, 40 and 46 in every slice.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Column 0 of rows 1 to 3 holds 16, 19 and 22 in every slice. The cells after it never
            // increase left to right; for example, 8.5, 8.5, 8.2, 8.1, 6.7.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 8.5f;
            data[0, 1, 2] = 8.5f;
            data[0, 1, 3] = 8.2f;
            data[0, 1, 4] = 8.1f;
            data[0, 1, 5] = 6.7f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 6.5f;
            data[0, 2, 2] = 6.5f;
            data[0, 2, 3] = 6.3f;
            data[0, 2, 4] = 6.1f;
            data[0, 2, 5] = 4.8f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 4.6f;
            data[0, 3, 2] = 4.6f;
            data[0, 3, 3] = 4.4f;
            data[0, 3, 4] = 4;
            data[0, 3, 5] = 3;

            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            // As in the sibling table, columns 1 and 2 carry equal values in every row, here 10
            // and 10.
            data[1, 1, 1] = 10;
            data[1, 1, 2] = 10;
            data[1, 1, 3] = 9.8f;
            data[1, 1, 4] = 9.5f;
            data[1, 1, 5] = 7.7f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 8;
            data[1, 2, 2] = 8;
            data[1, 2, 3] = 7.7f;
            data[1, 2, 4] = 7.5f;
            data[1, 2, 5] = 6.2f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 6.1f;
            data[1, 3, 2] = 6.1f;
            data[1, 3, 3] = 5.8f;
            data[1, 3, 4] = 5.4f;
            data[1, 3, 5] = 4.3f;

            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 11.7f;
            data[2, 1, 2] = 11.7f;
            data[2, 1, 3] = 11.3f;
            data[2, 1, 4] = 10.9f;
            data[2, 1, 5] = 8;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 9.6f;
            data[2, 2, 2] = 9.6f;
            data[2, 2, 3] = 9.3f;
            data[2, 2, 4] = 9;
            data[2, 2, 5] = 7.6f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 7.6f;
            data[2, 3, 2] = 7.6f;
            data[2, 3, 3] = 7.3f;
            data[2, 3, 4] = 7;
            data[2, 3, 5] = 5.7f;

            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            // Row 1 of slices 3 and 4 matches the sibling table exactly: 12.4, 12.4, 11.9, 11 and
            // 8.1 here. Rows 2 and 3 are lower; for example, column 1 of row 2 holds 11 here and
            // 13.2 in the sibling.
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 12.4f;
            data[3, 1, 2] = 12.4f;
            data[3, 1, 3] = 11.9f;
            data[3, 1, 4] = 11;
            data[3, 1, 5] = 8.1f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 11;
            data[3, 2, 2] = 11;
            data[3, 2, 3] = 10.7f;
            data[3, 2, 4] = 10.5f;
            data[3, 2, 5] = 8.6f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 9.1f;
            data[3, 3, 2] = 9.1f;
            data[3, 3, 3] = 8.7f;
            data[3, 3, 4] = 8.4f;
            data[3, 3, 5] = 7.2f;

            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 12.5f;
            data[4, 1, 2] = 12.5f;
            data[4, 1, 3] = 12.1f;
            data[4, 1, 4] = 11.2f;
            data[4, 1, 5] = 8.2f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 11.2f;
            data[4, 2, 2] = 11.2f;
            data[4, 2, 3] = 10.8f;
            data[4, 2, 4] = 10.7f;
            data[4, 2, 5] = 8.8f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 9.2f;
            data[4, 3, 2] = 9.2f;
            data[4, 3, 3] = 8.9f;
            data[4, 3, 4] = 8.5f;
            data[4, 3, 5] = 7.2f;

            // The completed array is assigned in one step, so Data never exposes a half-filled
            // table.
            this.Data = data;
        }
    }
}
