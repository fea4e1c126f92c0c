/*
 * Builds another fixed lookup grid by hand with the same shape as the PK1E5x2 table above: five
 * slabs of 4 × 6 nullable floats, all 120 cells written, and the same PDF name set as the Comment.
 * The row-0 series, the column-0 series and the per-slab [i,0,0] cells match that table exactly.
 * Only the 3×5 block of decimals differs, and every entry is between 0.08 and 0.10 higher than the
 * matching cell there. The finished array goes to TableBase through Data.
 */
namespace Vrf.Core.DataTables {
    internal class CoolingPowerConsumptionU_71PE1E5_8xS_36PN1E5x2 : TableBase {
        public CoolingPowerConsumptionU_71PE1E5_8xS_36PN1E5x2() {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Sizes 5, 4 and 6 must cover every index written below; cell [4,3,5] is the last one
            // and fits exactly.
            var data = new float?[5, 4, 6];
            // [i,0,0] steps through 23, 25, 27, 29 and 32 across the five slabs; it is the only
            // cell that changes from slab to slab.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Rows 1–3 are led by 16, 19 and 22 in column 0; for example [0,2,3] = 2.75 lies in
            // the row led by 19, under the column whose row-0 cell is 35.
            data[0, 1, 0] = 16;
            // Each row peaks at column 3 (row 3: 2.53, 2.68, 2.83, 2.72, 2.34), and each column
            // rises from row 1 to row 3 (column 1: 2.34, 2.42, 2.53).
            data[0, 1, 1] = 2.34f;
            data[0, 1, 2] = 2.5f;
            data[0, 1, 3] = 2.69f;
            data[0, 1, 4] = 2.67f;
            data[0, 1, 5] = 2.28f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 2.42f;
            data[0, 2, 2] = 2.59f;
            data[0,2,3]= 2.75f;
            data[0,2,4]= 2.7f;
            data[0,2,5]= 2.31f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 2.53f;
            data[0, 3, 2] = 2.68f;
            data[0,3,3]= 2.83f;
            data[0,3,4]= 2.72f;
            data[0,3,5]= 2.34f;
            // Slabs 1–4 copy slab 0 except at [i,0,0], so an edit to any decimal has to be
            // repeated in all five slabs to keep them identical.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 2.34f;
            data[1, 1, 2] = 2.5f;
            data[1, 1, 3] = 2.69f;
            data[1, 1, 4] = 2.67f;
            data[1, 1, 5] = 2.28f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 2.42f;
            data[1, 2, 2] = 2.59f;
            data[1,2,3]= 2.75f;
            data[1,2,4]= 2.7f;
            data[1,2,5]= 2.31f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 2.53f;
            data[1, 3, 2] = 2.68f;
            data[1,3,3]= 2.83f;
            data[1,3,4]= 2.72f;
            data[1,3,5]= 2.34f;
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 2.34f;
            data[2, 1, 2] = 2.5f;
            data[2, 1, 3] = 2.69f;
            data[2, 1, 4] = 2.67f;
            data[2, 1, 5] = 2.28f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 2.42f;
            data[2, 2, 2] = 2.59f;
            data[2,2,3]= 2.75f;
            data[2,2,4]= 2.7f;
            data[2,2,5]= 2.31f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 2.53f;
            data[2, 3, 2] = 2.68f;
            data[2,3,3]= 2.83f;
            data[2,3,4]= 2.72f;
            data[2,3,5]= 2.34f;
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 2.34f;
            data[3, 1, 2] = 2.5f;
            data[3, 1, 3] = 2.69f;
            data[3, 1, 4] = 2.67f;
            data[3, 1, 5] = 2.28f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 2.42f;
            data[3, 2, 2] = 2.59f;
            data[3,2,3]= 2.75f;
            data[3,2,4]= 2.7f;
            data[3,2,5]= 2.31f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 2.53f;
            data[3, 3, 2] = 2.68f;
            data[3,3,3]= 2.83f;
            data[3,3,4]= 2.72f;
            data[3,3,5]= 2.34f;
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 2.34f;
            data[4, 1, 2] = 2.5f;
            data[4, 1, 3] = 2.69f;
            data[4, 1, 4] = 2.67f;
            data[4, 1, 5] = 2.28f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 2.42f;
            data[4, 2, 2] = 2.59f;
            data[4,2,3]= 2.75f;
            data[4,2,4]= 2.7f;
            data[4,2,5]= 2.31f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 2.53f;
            data[4, 3, 2] = 2.68f;
            data[4,3,3]= 2.83f;
            data[4,3,4]= 2.72f;
            data[4,3,5]= 2.34f;
            // The whole array is handed over by reference once filling is done.
            Data =data;
        }
    }
}
