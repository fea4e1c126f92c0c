/*
 * Builds a second fixed lookup table with the same 5-by-4-by-6 shape, the same header cells and
 * the same source note as the table ending in PK1E5x3; it differs only in the 75 value cells. The
 * constructor writes every cell, then hands the array to the inherited Data and the note to
 * Comment, so each instance holds identical numbers. The using directive is needed because the
 * code spells the element type as Single, the System type behind the float keyword. Written as
 * float, the stored values would be the same.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Carries no fields; its whole content is the table the constructor stores in the inherited
    /// members.
    /// </summary>
    internal class
        CoolingPowerConsumptionU_100PE1E5_8xS_36PN1E5x3 : TableBase
    {
        /// <summary>
        /// Fills the array slice by slice, writing each slice as its header row and then three
        /// value rows, and sets all 120 cells before Data is assigned.
        /// </summary>
        public CoolingPowerConsumptionU_100PE1E5_8xS_36PN1E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Single? is the same type as float?, so callers get the same array type from either
            // table.
            var data = new Single?[5, 4, 6];

            // Header row of slice 0: key 23, then the column headings 25 to 46. The later slices
            // repeat these headings with keys 25, 27, 29 and 32, and every slice uses the row
            // headings 16, 19 and 22.
            data[0, 0, 0] = (Single)23;
            data[0, 0, 1] = (Single)25;
            data[0, 0, 2] = (Single)30;
            data[0, 0, 3] = (Single)35;
            data[0, 0, 4] = (Single)40;
            data[0, 0, 5] = (Single)46;
            data[0, 1, 0] = (Single)16;
            // At the same position this table reads a little higher than its sibling: key 23, row
            // 16, column 25 gives 3.08 here against 3.00 there.
            data[0, 1, 1] = (Single)3.08;
            data[0, 1, 2] = (Single)3.31;
            data[0, 1, 3] = (Single)3.52;
            data[0, 1, 4] = (Single)3.67;
            // As in the sibling table, the last column drops below the fourth in each row (3.67
            // then 3.00 here), so a reader must not assume values rise along that axis.
            data[0, 1, 5] = (Single)3.00;
            data[0, 2, 0] = (Single)19;
            data[0, 2, 1] = (Single)3.22;
            data[0, 2, 2] = (Single)3.46;
            data[0, 2, 3] = (Single)3.68;
            data[0, 2, 4] = (Single)3.82;
            data[0, 2, 5] = (Single)3.12;
            data[0, 3, 0] = (Single)22;
            data[0, 3, 1] = (Single)3.33;
            data[0, 3, 2] = (Single)3.57;
            // 3.8 has one decimal where its neighbours have two; it is the same value as 3.80.
            data[0, 3, 3] = (Single)3.8;
            data[0, 3, 4] = (Single)3.96;
            data[0, 3, 5] = (Single)3.23;
            data[1, 0, 0] = (Single)25;
            data[1, 0, 1] = (Single)25;
            data[1, 0, 2] = (Single)30;
            data[1, 0, 3] = (Single)35;
            data[1, 0, 4] = (Single)40;
            data[1, 0, 5] = (Single)46;
            data[1, 1, 0] = (Single)16;
            data[1, 1, 1] = (Single)3.14;
            data[1, 1, 2] = (Single)3.37;
            data[1, 1, 3] = (Single)3.58;
            data[1, 1, 4] = (Single)3.73;
            data[1, 1, 5] = (Single)3.05;
            data[1, 2, 0] = (Single)19;
            data[1, 2, 1] = (Single)3.27;
            data[1, 2, 2] = (Single)3.51;
            data[1, 2, 3] = (Single)3.74;
            data[1, 2, 4] = (Single)3.89;
            data[1, 2, 5] = (Single)3.18;
            data[1, 3, 0] = (Single)22;
            data[1, 3, 1] = (Single)3.38;
            data[1, 3, 2] = (Single)3.64;
            data[1, 3, 3] = (Single)3.87;
            data[1, 3, 4] = (Single)4.02;
            data[1, 3, 5] = (Single)3.29;
            // Slice 2, key 27; only this key changes in the header row, and rows 16, 19 and 22
            // follow as before.
            data[2, 0, 0] = (Single)27;
            data[2, 0, 1] = (Single)25;
            data[2, 0, 2] = (Single)30;
            data[2, 0, 3] = (Single)35;
            data[2, 0, 4] = (Single)40;
            data[2, 0, 5] = (Single)46;
            data[2, 1, 0] = (Single)16;
            data[2, 1, 1] = (Single)3.19;
            data[2, 1, 2] = (Single)3.42;
            data[2, 1, 3] = (Single)3.64;
            data[2, 1, 4] = (Single)3.79;
            data[2, 1, 5] = (Single)3.10;
            data[2, 2, 0] = (Single)19;
            data[2, 2, 1] = (Single)3.33;
            data[2, 2, 2] = (Single)3.57;
            data[2, 2, 3] = (Single)3.80;
            data[2, 2, 4] = (Single)3.95;
            data[2, 2, 5] = (Single)3.23;
            data[2, 3, 0] = (Single)22;
            data[2, 3, 1] = (Single)3.44;
            data[2, 3, 2] = (Single)3.70;
            data[2, 3, 3] = (Single)3.93;
            data[2, 3, 4] = (Single)4.09;
            data[2, 3, 5] = (Single)3.34;
            data[3, 0, 0] = (Single)29;
            data[3, 0, 1] = (Single)25;
            data[3, 0, 2] = (Single)30;
            data[3, 0, 3] = (Single)35;
            data[3, 0, 4] = (Single)40;
            data[3, 0, 5] = (Single)46;
            data[3, 1, 0] = (Single)16;
            data[3, 1, 1] = (Single)3.20;
            data[3, 1, 2] = (Single)3.43;
            data[3, 1, 3] = (Single)3.65;
            data[3, 1, 4] = (Single)3.80;
            data[3, 1, 5] = (Single)3.10;
            data[3, 2, 0] = (Single)19;
            data[3, 2, 1] = (Single)3.33;
            data[3, 2, 2] = (Single)3.58;
            data[3, 2, 3] = (Single)3.81;
            data[3, 2, 4] = (Single)3.96;
            data[3, 2, 5] = (Single)3.24;
            data[3, 3, 0] = (Single)22;
            data[3, 3, 1] = (Single)3.45;
            data[3, 3, 2] = (Single)3.70;
            data[3, 3, 3] = (Single)3.94;
            data[3, 3, 4] = (Single)4.10;
            data[3, 3, 5] = (Single)3.35;
            // Last slice, key 32. Its value 4.11 at row 22, column 40 is the largest in the table.
            data[4, 0, 0] = (Single)32;
            data[4, 0, 1] = (Single)25;
            data[4, 0, 2] = (Single)30;
            data[4, 0, 3] = (Single)35;
            data[4, 0, 4] = (Single)40;
            data[4, 0, 5] = (Single)46;
            data[4, 1, 0] = (Single)16;
            data[4, 1, 1] = (Single)3.20;
            data[4, 1, 2] = (Single)3.44;
            data[4, 1, 3] = (Single)3.66;
            data[4, 1, 4] = (Single)3.81;
            data[4, 1, 5] = (Single)3.11;
            data[4, 2, 0] = (Single)19;
            data[4, 2, 1] = (Single)3.34;
            data[4, 2, 2] = (Single)3.59;
            data[4, 2, 3] = (Single)3.82;
            data[4, 2, 4] = (Single)3.97;
            data[4, 2, 5] = (Single)3.25;
            data[4, 3, 0] = (Single)22;
            data[4, 3, 1] = (Single)3.46;
            data[4, 3, 2] = (Single)3.71;
            data[4, 3, 3] = (Single)3.95;
            data[4, 3, 4] = (Single)4.11;
            data[4, 3, 5] = (Single)3.36;
            // Assigned last, after the final cell [4,3,5], so Data is complete whenever this
            // constructor returns.
            Data = data;
        }
    }
}
