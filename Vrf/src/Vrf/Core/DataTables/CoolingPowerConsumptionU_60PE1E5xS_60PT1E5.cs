/*
 * Builds one fixed lookup table of nullable floats in the constructor, storing it in the inherited
 * Data property and a source note in the inherited Comment property. The array has five slices,
 * each a 4 by 6 grid. Row 0 of every slice holds 25, 30, 35, 40 and 46 in columns 1 to 5. Rows 1
 * to 3 hold 16, 19 and 22 in column 0, each followed by five decimal values. The one cell that
 * changes between slices is [slice, 0, 0], which runs 23, 25, 27, 29, 32. All 120 cells are
 * assigned, so no entry is left null.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no members besides its constructor, so everything it holds lives in the Comment and
    /// Data members it assigns without declaring.
    /// </summary>
    class CoolingPowerConsumptionU_60PE1E5xS_60PT1E5 : TableBase
    {
        /// <summary>
        /// Takes no arguments and uses only literals, so every instance ends up with identical
        /// values.
        /// </summary>
        public CoolingPowerConsumptionU_60PE1E5xS_60PT1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Indexes are slice 0 to 4 (labelled xy 1 to 5 below), row 0 to 3 and column 0 to 5;
            // any index outside these bounds throws IndexOutOfRangeException.
            float?[,,] data = new float?[5, 4, 6];
            /*xy == 1 */
            data[0, 0, 0] = 23f;
            // Columns 1 to 5 of row 0 repeat unchanged in all five slices; only column 0 of this
            // row differs per slice.
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 46f;

            data[0, 1, 0] = 16f;
            // Row 1 rises from 1.7 at column 1 to 1.97 at column 4, then falls to 1.84 at column
            // 5.
            data[0, 1, 1] = 1.7f;
            data[0, 1, 2] = 1.82f;
            data[0, 1, 3] = 1.96f;
            data[0, 1, 4] = 1.97f;
            data[0, 1, 5] = 1.84f;

            data[0, 2, 0] = 19f;
            // Row 2 peaks one column earlier than row 1, at 2.0 in column 3.
            data[0, 2, 1] = 1.76f;
            data[0, 2, 2] = 1.88f;
            data[0, 2, 3] = 2.0f;
            data[0, 2, 4] = 1.99f;
            data[0, 2, 5] = 1.86f;

            data[0, 3, 0] = 22f;
            // Row 3 has the largest values in the slice, with 2.06 at column 3.
            data[0, 3, 1] = 1.84f;
            data[0, 3, 2] = 1.95f;
            data[0, 3, 3] = 2.06f;
            data[0, 3, 4] = 2.01f;
            data[0, 3, 5] = 1.88f;

            /*xy == 2 */
            data[1, 0, 0] = 25f;
            // Slice 1 matches slice 0 cell for cell except [1, 0, 0], which is 25 instead of 23.
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;

            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 1.7f;
            data[1, 1, 2] = 1.82f;
            data[1, 1, 3] = 1.96f;
            data[1, 1, 4] = 1.97f;
            data[1, 1, 5] = 1.84f;

            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 1.76f;
            data[1, 2, 2] = 1.88f;
            data[1, 2, 3] = 2.0f;
            data[1, 2, 4] = 1.99f;
            data[1, 2, 5] = 1.86f;

            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 1.84f;
            data[1, 3, 2] = 1.95f;
            data[1, 3, 3] = 2.06f;
            data[1, 3, 4] = 2.01f;
            data[1, 3, 5] = 1.88f;

            /*xy == 3 */
            data[2, 0, 0] = 27f;
            // Slice 2 differs from slice 0 only at [2, 0, 0], 27 instead of 23.
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;

            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 1.7f;
            data[2, 1, 2] = 1.82f;
            data[2, 1, 3] = 1.96f;
            data[2, 1, 4] = 1.97f;
            data[2, 1, 5] = 1.84f;

            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 1.76f;
            data[2, 2, 2] = 1.88f;
            data[2, 2, 3] = 2.0f;
            data[2, 2, 4] = 1.99f;
            data[2, 2, 5] = 1.86f;

            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 1.84f;
            data[2, 3, 2] = 1.95f;
            data[2, 3, 3] = 2.06f;
            data[2, 3, 4] = 2.01f;
            data[2, 3, 5] = 1.88f;

            /*xy == 4 */
            data[3, 0, 0] = 29f;
            // Slice 3 differs from slice 0 only at [3, 0, 0], 29 instead of 23.
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;

            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 1.7f;
            data[3, 1, 2] = 1.82f;
            data[3, 1, 3] = 1.96f;
            data[3, 1, 4] = 1.97f;
            data[3, 1, 5] = 1.84f;

            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 1.76f;
            data[3, 2, 2] = 1.88f;
            data[3, 2, 3] = 2.0f;
            data[3, 2, 4] = 1.99f;
            data[3, 2, 5] = 1.86f;

            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 1.84f;
            data[3, 3, 2] = 1.95f;
            data[3, 3, 3] = 2.06f;
            data[3, 3, 4] = 2.01f;
            data[3, 3, 5] = 1.88f;

            /*xy == 5 */
            data[4, 0, 0] = 32f;
            // Slice 4 differs from slice 0 only at [4, 0, 0], 32 instead of 23; the step from
            // slice 3 is 3 while every earlier step is 2.
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;

            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 1.7f;
            data[4, 1, 2] = 1.82f;
            data[4, 1, 3] = 1.96f;
            data[4, 1, 4] = 1.97f;
            data[4, 1, 5] = 1.84f;

            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 1.76f;
            data[4, 2, 2] = 1.88f;
            data[4, 2, 3] = 2.0f;
            data[4, 2, 4] = 1.99f;
            data[4, 2, 5] = 1.86f;

            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 1.84f;
            data[4, 3, 2] = 1.95f;
            data[4, 3, 3] = 2.06f;
            data[4, 3, 4] = 2.01f;
            data[4, 3, 5] = 1.88f;

            // The array is assigned to Data only once all 120 cells are set, so Data never holds a
            // partly filled grid.
            Data = data;
        }

    }
}
