/*
 * Builds a fixed three-dimensional table of nullable floats in the constructor and hands it, with
 * a note naming its source, to the members inherited from TableBase. The array is 5 slabs by 4
 * rows by 6 columns, and all 120 cells are assigned, so no entry is left null. In each slab, row 0
 * and column 0 hold leading values and the remaining 3 by 5 block holds the figures. The five
 * slabs differ only in cell [i, 0, 0], which runs 23, 25, 27, 29, 32.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// SM830211-11CE_captables.pdf
    /// </summary>
    internal class CoolingCapacityPerformanceU_71PEY1E5xS_71PK1E5 : TableBase
    {
        /// <summary>
        /// The constructor reads nothing from the document named in Comment; every value is typed
        /// in here, so each new instance builds its own array with the same contents.
        /// </summary>
        public CoolingCapacityPerformanceU_71PEY1E5xS_71PK1E5()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            // Indexes are [slab, row, column], so any index at or past 5, 4 or 6 throws
            // IndexOutOfRangeException. Resizing the table means changing this line and the
            // assignments together. The element type float? would let a cell stay null, but this
            // table fills every one.
            float?[,,] array = new float?[5, 4 ,6];
            // In row 0 of each slab, cell 0 holds that slab's own leading value (23 here). Cells 1
            // to 5 hold 25, 30, 35, 40 and 43, and these repeat unchanged in every slab.
            array[0, 0, 0] = (float)23;
            array[0, 0, 1] = (float)25;
            array[0, 0, 2] = (float)30;
            array[0, 0, 3] = (float)35;
            array[0, 0, 4] = (float)40;
            array[0, 0, 5] = (float)43;
            // Rows 1 to 3 start with 16, 19 and 22 in column 0, followed by five figures that fall
            // from left to right, for example 7.9 down to 5.5 in this row. Casting a double
            // literal such as 7.9 to float stores the nearest float, which is not exactly 7.9.
            array[0, 1, 0] = (float)16;
            array[0, 1, 1] = (float)7.9;
            array[0, 1, 2] = (float)7.5;
            array[0, 1, 3] = (float)7.2;
            array[0, 1, 4] = (float)6.1;
            array[0, 1, 5] = (float)5.5;
            array[0, 2, 0] = (float)19;
            array[0, 2, 1] = (float)8.5;
            array[0, 2, 2] = (float)8.1;
            array[0, 2, 3] = (float)7.7;
            array[0, 2, 4] = (float)6.5;
            array[0, 2, 5] = (float)5.9;
            array[0, 3, 0] = (float)22;
            array[0, 3, 1] = (float)9.2;
            array[0, 3, 2] = (float)8.8;
            array[0, 3, 3] = (float)8.4;
            array[0, 3, 4] = (float)7.1;
            array[0, 3, 5] = (float)6.4;
            // Slab 1 copies slab 0 except for its leading cell, which is 25 instead of 23. For any
            // row r from 1 to 3, [0, r, c] and [1, r, c] therefore hold the same value.
            array[1, 0, 0] = (float)25;
            array[1, 0, 1] = (float)25;
            array[1, 0, 2] = (float)30;
            array[1, 0, 3] = (float)35;
            array[1, 0, 4] = (float)40;
            array[1, 0, 5] = (float)43;
            array[1, 1, 0] = (float)16;
            array[1, 1, 1] = (float)7.9;
            array[1, 1, 2] = (float)7.5;
            array[1, 1, 3] = (float)7.2;
            array[1, 1, 4] = (float)6.1;
            array[1, 1, 5] = (float)5.5;
            array[1, 2, 0] = (float)19;
            array[1, 2, 1] = (float)8.5;
            array[1, 2, 2] = (float)8.1;
            array[1, 2, 3] = (float)7.7;
            array[1, 2, 4] = (float)6.5;
            array[1, 2, 5] = (float)5.9;
            array[1, 3, 0] = (float)22;
            array[1, 3, 1] = (float)9.2;
            array[1, 3, 2] = (float)8.8;
            array[1, 3, 3] = (float)8.4;
            array[1, 3, 4] = (float)7.1;
            array[1, 3, 5] = (float)6.4;
            array[2, 0, 0] = (float)27;
            array[2, 0, 1] = (float)25;
            array[2, 0, 2] = (float)30;
            array[2, 0, 3] = (float)35;
            array[2, 0, 4] = (float)40;
            array[2, 0, 5] = (float)43;
            array[2, 1, 0] = (float)16;
            array[2, 1, 1] = (float)7.9;
            array[2, 1, 2] = (float)7.5;
            array[2, 1, 3] = (float)7.2;
            array[2, 1, 4] = (float)6.1;
            array[2, 1, 5] = (float)5.5;
            array[2, 2, 0] = (float)19;
            array[2, 2, 1] = (float)8.5;
            array[2, 2, 2] = (float)8.1;
            array[2, 2, 3] = (float)7.7;
            array[2, 2, 4] = (float)6.5;
            array[2, 2, 5] = (float)5.9;
            array[2, 3, 0] = (float)22;
            array[2, 3, 1] = (float)9.2;
            array[2, 3, 2] = (float)8.8;
            array[2, 3, 3] = (float)8.4;
            array[2, 3, 4] = (float)7.1;
            array[2, 3, 5] = (float)6.4;
            array[3, 0, 0] = (float)29;
            array[3, 0, 1] = (float)25;
            array[3, 0, 2] = (float)30;
            array[3, 0, 3] = (float)35;
            array[3, 0, 4] = (float)40;
            array[3, 0, 5] = (float)43;
            array[3, 1, 0] = (float)16;
            array[3, 1, 1] = (float)7.9;
            array[3, 1, 2] = (float)7.5;
            array[3, 1, 3] = (float)7.2;
            array[3, 1, 4] = (float)6.1;
            array[3, 1, 5] = (float)5.5;
            array[3, 2, 0] = (float)19;
            array[3, 2, 1] = (float)8.5;
            array[3, 2, 2] = (float)8.1;
            array[3, 2, 3] = (float)7.7;
            array[3, 2, 4] = (float)6.5;
            array[3, 2, 5] = (float)5.9;
            array[3, 3, 0] = (float)22;
            array[3, 3, 1] = (float)9.2;
            array[3, 3, 2] = (float)8.8;
            array[3, 3, 3] = (float)8.4;
            array[3, 3, 4] = (float)7.1;
            array[3, 3, 5] = (float)6.4;
            // The last slab, index 4, has a leading value of 32. That is a step of 3 from the
            // previous slab, against the step of 2 between the earlier slabs (23, 25, 27, 29).
            array[4, 0, 0] = (float)32;
            array[4, 0, 1] = (float)25;
            array[4, 0, 2] = (float)30;
            array[4, 0, 3] = (float)35;
            array[4, 0, 4] = (float)40;
            array[4, 0, 5] = (float)43;
            array[4, 1, 0] = (float)16;
            array[4, 1, 1] = (float)7.9;
            array[4, 1, 2] = (float)7.5;
            array[4, 1, 3] = (float)7.2;
            array[4, 1, 4] = (float)6.1;
            array[4, 1, 5] = (float)5.5;
            array[4, 2, 0] = (float)19;
            array[4, 2, 1] = (float)8.5;
            array[4, 2, 2] = (float)8.1;
            array[4, 2, 3] = (float)7.7;
            array[4, 2, 4] = (float)6.5;
            array[4, 2, 5] = (float)5.9;
            array[4, 3, 0] = (float)22;
            array[4, 3, 1] = (float)9.2;
            array[4, 3, 2] = (float)8.8;
            array[4, 3, 3] = (float)8.4;
            array[4, 3, 4] = (float)7.1;
            array[4, 3, 5] = (float)6.4;
            // The array is assigned only after all 120 cells are set, so the object leaves the
            // constructor with a complete table in Data.
            Data = array;
        }
    }
}
