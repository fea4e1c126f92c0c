/*
 * Builds a fixed three-dimensional lookup grid by hand and passes it to the TableBase base class
 * through Data, along with a Comment string naming the PDF the figures came from. Nothing is read
 * or computed at run time. The constructor writes every one of the 5 × 4 × 6 = 120 cells, so no
 * cell stays null even though the element type allows it. Each of the five slabs along the first
 * index has the same layout: a rising series in row 0 (columns 1–5), a rising series in column 0
 * (rows 1–3), and a 3×5 block of decimals between them.
 */
namespace Vrf.Core.DataTables {
    internal class CoolingPowerConsumptionU_71PE1E5_8xS_36PK1E5x2 : TableBase {
        public CoolingPowerConsumptionU_71PE1E5_8xS_36PK1E5x2() {
            // Comment only records the source document as text; the numbers all go through the
            // array below.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Indexing is [slab, row, column] with sizes 5, 4 and 6; an index beyond 4, 3 or 5
            // throws IndexOutOfRangeException, so widening the table means changing these sizes
            // first.
            var data = new float?[5, 4, 6];
            // Cell [i,0,0] is the only cell that differs between slabs: 23 here, then 25, 27, 29
            // and 32 for slabs 1 to 4.
            data[0, 0, 0] = 23;
            // Row 0, columns 1–5 hold the same series 25, 30, 35, 40, 46 in every slab.
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Column 0 of rows 1–3 holds 16, 19 and 22, and the decimals after each fill that row;
            // for example [0,1,3] = 2.59 sits in the row led by 16, under the column whose row-0
            // cell is 35.
            data[0, 1, 0] = 16;
            // Each row rises up to column 3 and then falls (row 1: 2.25, 2.41, 2.59, 2.57, 2.2),
            // and each column rises from row 1 to row 3 (column 5: 2.2, 2.23, 2.25).
            data[0, 1, 1] = 2.25f;
            data[0, 1, 2] = 2.41f;
            data[0, 1, 3] = 2.59f;
            data[0, 1, 4] = 2.57f;
            data[0, 1, 5] = 2.2f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 2.33f;
            data[0, 2, 2] = 2.49f;
            data[0, 2,3]= 2.65f;
            data[0, 2,4]= 2.6f;
            data[0, 2,5]= 2.23f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 2.44f;
            data[0, 3, 2] = 2.58f;
            data[0, 3,3]= 2.73f;
            data[0, 3,4]= 2.62f;
            data[0, 3,5]= 2.25f;
            // Slab 1 repeats slab 0 cell for cell apart from [1,0,0]; slabs 2–4 follow the same
            // pattern. A changed decimal must therefore be changed in all five slabs to keep them
            // equal.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 2.25f;
            data[1, 1, 2] = 2.41f;
            data[1, 1, 3] = 2.59f;
            data[1, 1, 4] = 2.57f;
            data[1, 1, 5] = 2.2f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 2.33f;
            data[1, 2, 2] = 2.49f;
            data[1,2,3]= 2.65f;
            data[1,2,4]= 2.6f;
            data[1,2,5]= 2.23f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 2.44f;
            data[1, 3, 2] = 2.58f;
            data[1,3,3]= 2.73f;
            data[1,3,4]= 2.62f;
            data[1,3,5]= 2.25f;
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 2.25f;
            data[2, 1, 2] = 2.41f;
            data[2, 1, 3] = 2.59f;
            data[2, 1, 4] = 2.57f;
            data[2, 1, 5] = 2.2f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 2.33f;
            data[2, 2, 2] = 2.49f;
            data[2,2,3]= 2.65f;
            data[2,2,4]= 2.6f;
            data[2,2,5]= 2.23f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 2.44f;
            data[2, 3, 2] = 2.58f;
            data[2,3,3]= 2.73f;
            data[2,3,4]= 2.62f;
            data[2,3,5]= 2.25f;
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 2.25f;
            data[3, 1, 2] = 2.41f;
            data[3, 1, 3] = 2.59f;
            data[3, 1, 4] = 2.57f;
            data[3, 1, 5] = 2.2f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 2.33f;
            data[3, 2, 2] = 2.49f;
            data[3,2,3]= 2.65f;
            data[3,2,4]= 2.6f;
            data[3,2,5]= 2.23f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 2.44f;
            data[3, 3, 2] = 2.58f;
            data[3,3,3]= 2.73f;
            data[3,3,4]= 2.62f;
            data[3,3,5]= 2.25f;
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 2.25f;
            data[4, 1, 2] = 2.41f;
            data[4, 1, 3] = 2.59f;
            data[4, 1, 4] = 2.57f;
            data[4, 1, 5] = 2.2f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 2.33f;
            data[4, 2, 2] = 2.49f;
            data[4,2,3]= 2.65f;
            data[4,2,4]= 2.6f;
            data[4,2,5]= 2.23f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 2.44f;
            data[4, 3, 2] = 2.58f;
            data[4,3,3]= 2.73f;
            data[4,3,4]= 2.62f;
            data[4,3,5]= 2.25f;
            // Data is assigned after every cell is written, and it receives this array reference
            // itself.
            Data =data;
        }
    }
}
