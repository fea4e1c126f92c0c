/*
 * Builds a second fixed grid with the same layout as the other TableBase subclass. The constructor
 * fills a 5×4×6 nullable float array with literals and assigns it to Data along with a Comment
 * string. The corner cells, the repeated row 0 values and the column 0 values match that table.
 * Only the decimal cells in rows 1 to 3 differ, each lower by 0.09 to 0.11.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_60PE1E5xS_60PF1E5 : TableBase
    {
        public CoolingPowerConsumptionU_60PE1E5xS_60PF1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // All 120 cells are set below, so none of the nullable elements stays null.
            float?[, ,] data = new float?[5, 4, 6];

            // Per slice, [i,0,0] takes 23, 25, 27, 29 or 32. Row 0, columns 1 to 5 always holds 25
            // to 46, and column 0 of rows 1 to 3 holds 16, 19, 22.
            data[ 0, 0, 0] = 23;
            data[ 0, 0, 1] = 25;
            data[ 0, 0, 2] = 30;
            data[ 0, 0, 3] = 35;
            data[ 0, 0, 4] = 40;
            data[ 0, 0, 5] = 46;
            data[ 0, 1, 0] = 16;
            // The 3×5 block of decimals is the same in every slice; [2,1,1] equals [0,1,1] at 1.7.
            data[ 0, 1, 1] = 1.7f;
            data[ 0, 1, 2] = 1.82f;
            data[ 0, 1, 3] = 1.96f;
            // Row 1 peaks at column 4 (1.97), but rows 2 and 3 peak at column 3 (2 and 2.06), so
            // the rows are not monotonic. Down each column the values rise, as in column 4: 1.97,
            // 1.99, 2.01.
            data[ 0, 1, 4] = 1.97f;
            data[ 0, 1, 5] = 1.84f;
            data[ 0, 2, 0] = 19;
            data[ 0, 2, 1] = 1.76f;
            data[ 0, 2, 2] = 1.88f;
            // The integer literal 2 converts implicitly to float? as 2.0, so no f suffix is
            // needed.
            data[ 0, 2, 3] = 2;
            data[ 0, 2, 4] = 1.99f;
            data[ 0, 2, 5] = 1.86f;
            data[ 0, 3, 0] = 22;
            data[ 0, 3, 1] = 1.84f;
            data[ 0, 3, 2] = 1.95f;
            data[ 0, 3, 3] = 2.06f;
            data[ 0, 3, 4] = 2.01f;
            data[ 0, 3, 5] = 1.88f;
            // Slice 1 repeats slice 0 except for its corner value, 25 instead of 23.
            data[ 1, 0, 0] = 25;
            data[ 1, 0, 1] = 25;
            data[ 1, 0, 2] = 30;
            data[ 1, 0, 3] = 35;
            data[ 1, 0, 4] = 40;
            data[ 1, 0, 5] = 46;
            data[ 1, 1, 0] = 16;
            data[ 1, 1, 1] = 1.7f;
            data[ 1, 1, 2] = 1.82f;
            data[ 1, 1, 3] = 1.96f;
            data[ 1, 1, 4] = 1.97f;
            data[ 1, 1, 5] = 1.84f;
            data[ 1, 2, 0] = 19;
            data[ 1, 2, 1] = 1.76f;
            data[ 1, 2, 2] = 1.88f;
            data[ 1, 2, 3] = 2;
            data[ 1, 2, 4] = 1.99f;
            data[ 1, 2, 5] = 1.86f;
            data[ 1, 3, 0] = 22;
            data[ 1, 3, 1] = 1.84f;
            data[ 1, 3, 2] = 1.95f;
            data[ 1, 3, 3] = 2.06f;
            data[ 1, 3, 4] = 2.01f;
            data[ 1, 3, 5] = 1.88f;
            data[ 2, 0, 0] = 27;
            data[ 2, 0, 1] = 25;
            data[ 2, 0, 2] = 30;
            data[ 2, 0, 3] = 35;
            data[ 2, 0, 4] = 40;
            data[ 2, 0, 5] = 46;
            data[ 2, 1, 0] = 16;
            data[ 2, 1, 1] = 1.7f;
            data[ 2, 1, 2] = 1.82f;
            data[ 2, 1, 3] = 1.96f;
            data[ 2, 1, 4] = 1.97f;
            data[ 2, 1, 5] = 1.84f;
            data[ 2, 2, 0] = 19;
            data[ 2, 2, 1] = 1.76f;
            data[ 2, 2, 2] = 1.88f;
            data[ 2, 2, 3] = 2;
            data[ 2, 2, 4] = 1.99f;
            data[ 2, 2, 5] = 1.86f;
            data[ 2, 3, 0] = 22;
            data[ 2, 3, 1] = 1.84f;
            data[ 2, 3, 2] = 1.95f;
            data[ 2, 3, 3] = 2.06f;
            data[ 2, 3, 4] = 2.01f;
            data[ 2, 3, 5] = 1.88f;
            data[ 3, 0, 0] = 29;
            data[ 3, 0, 1] = 25;
            data[ 3, 0, 2] = 30;
            data[ 3, 0, 3] = 35;
            data[ 3, 0, 4] = 40;
            data[ 3, 0, 5] = 46;
            data[ 3, 1, 0] = 16;
            data[ 3, 1, 1] = 1.7f;
            data[ 3, 1, 2] = 1.82f;
            data[ 3, 1, 3] = 1.96f;
            data[ 3, 1, 4] = 1.97f;
            data[ 3, 1, 5] = 1.84f;
            data[ 3, 2, 0] = 19;
            data[ 3, 2, 1] = 1.76f;
            data[ 3, 2, 2] = 1.88f;
            data[ 3, 2, 3] = 2;
            data[ 3, 2, 4] = 1.99f;
            data[ 3, 2, 5] = 1.86f;
            data[ 3, 3, 0] = 22;
            data[ 3, 3, 1] = 1.84f;
            data[ 3, 3, 2] = 1.95f;
            data[ 3, 3, 3] = 2.06f;
            data[ 3, 3, 4] = 2.01f;
            data[ 3, 3, 5] = 1.88f;
            data[ 4, 0, 0] = 32;
            data[ 4, 0, 1] = 25;
            data[ 4, 0, 2] = 30;
            data[ 4, 0, 3] = 35;
            data[ 4, 0, 4] = 40;
            data[ 4, 0, 5] = 46;
            data[ 4, 1, 0] = 16;
            data[ 4, 1, 1] = 1.7f;
            data[ 4, 1, 2] = 1.82f;
            data[ 4, 1, 3] = 1.96f;
            data[ 4, 1, 4] = 1.97f;
            data[ 4, 1, 5] = 1.84f;
            data[ 4, 2, 0] = 19;
            data[ 4, 2, 1] = 1.76f;
            data[ 4, 2, 2] = 1.88f;
            data[ 4, 2, 3] = 2;
            data[ 4, 2, 4] = 1.99f;
            data[ 4, 2, 5] = 1.86f;
            data[ 4, 3, 0] = 22;
            data[ 4, 3, 1] = 1.84f;
            data[ 4, 3, 2] = 1.95f;
            data[ 4, 3, 3] = 2.06f;
            data[ 4, 3, 4] = 2.01f;
            data[ 4, 3, 5] = 1.88f;
            // Data is set once, after the grid is fully populated. A corrected value must be
            // changed at its index in each of the five slices to keep them identical.
            Data = data;
        }
    }
}
