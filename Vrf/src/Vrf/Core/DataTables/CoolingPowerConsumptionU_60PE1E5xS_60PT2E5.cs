/*
 * Builds the same 5 by 6 by 4 style lookup table as CoolingPowerConsumptionU_60PE1E5xS_60PT1E5,
 * storing the array in the inherited Data property and a source note in Comment. The layout and
 * every value in row 0 and column 0 are identical to that class. Each of the fifteen decimal
 * values in rows 1 to 3 is 0.01 higher here, for example 1.71 instead of 1.7 at [0, 1, 1]. Every
 * slice again repeats the same grid, differing only at [slice, 0, 0].
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no members besides its constructor and relies on the Comment and Data members it
    /// assigns without declaring.
    /// </summary>
    class CoolingPowerConsumptionU_60PE1E5xS_60PT2E5 : TableBase
    {
        /// <summary>
        /// Has no parameters and fills everything from literals, so all instances hold equal data.
        /// </summary>
        public CoolingPowerConsumptionU_60PE1E5xS_60PT2E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Dimensions are slice, row and column; 5 × 4 × 6 gives 120 cells, and all of them are
            // set below.
            float?[,,] data = new float?[5, 4, 6];
            /*xy == 1 */
            data[0, 0, 0] = 23f;
            // Row 0 columns 1 to 5 are 25, 30, 35, 40, 46 in every slice.
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 46f;

            data[0, 1, 0] = 16f;
            // Row 1 peaks at 1.98 in column 4, one column later than rows 2 and 3.
            data[0, 1, 1] = 1.71f;
            data[0, 1, 2] = 1.83f;
            data[0, 1, 3] = 1.97f;
            data[0, 1, 4] = 1.98f;
            data[0, 1, 5] = 1.85f;

            data[0, 2, 0] = 19f;
            // Row 2 reaches 2.01 at column 3 and drops to 1.87 by column 5.
            data[0, 2, 1] = 1.77f;
            data[0, 2, 2] = 1.89f;
            data[0, 2, 3] = 2.01f;
            data[0, 2, 4] = 2.0f;
            data[0, 2, 5] = 1.87f;

            data[0, 3, 0] = 22f;
            // Row 3 tops out at 2.07 in column 3, the highest value in this table.
            data[0, 3, 1] = 1.85f;
            data[0, 3, 2] = 1.96f;
            data[0, 3, 3] = 2.07f;
            data[0, 3, 4] = 2.02f;
            data[0, 3, 5] = 1.89f;

            /*xy == 2 */
            data[1, 0, 0] = 25f;
            // Slice 1 copies slice 0 except for 25 at [1, 0, 0].
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;

            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 1.71f;
            data[1, 1, 2] = 1.83f;
            data[1, 1, 3] = 1.97f;
            data[1, 1, 4] = 1.98f;
            data[1, 1, 5] = 1.85f;

            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 1.77f;
            data[1, 2, 2] = 1.89f;
            data[1, 2, 3] = 2.01f;
            data[1, 2, 4] = 2.0f;
            data[1, 2, 5] = 1.87f;

            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 1.85f;
            data[1, 3, 2] = 1.96f;
            data[1, 3, 3] = 2.07f;
            data[1, 3, 4] = 2.02f;
            data[1, 3, 5] = 1.89f;

            /*xy == 3 */
            data[2, 0, 0] = 27f;
            // Slice 2 copies slice 0 except for 27 at [2, 0, 0].
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;

            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 1.71f;
            data[2, 1, 2] = 1.83f;
            data[2, 1, 3] = 1.97f;
            data[2, 1, 4] = 1.98f;
            data[2, 1, 5] = 1.85f;

            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 1.77f;
            data[2, 2, 2] = 1.89f;
            data[2, 2, 3] = 2.01f;
            data[2, 2, 4] = 2.0f;
            data[2, 2, 5] = 1.87f;

            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 1.85f;
            data[2, 3, 2] = 1.96f;
            data[2, 3, 3] = 2.07f;
            data[2, 3, 4] = 2.02f;
            data[2, 3, 5] = 1.89f;

            /*xy == 4 */
            data[3, 0, 0] = 29f;
            // Slice 3 copies slice 0 except for 29 at [3, 0, 0].
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;

            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 1.71f;
            data[3, 1, 2] = 1.83f;
            data[3, 1, 3] = 1.97f;
            data[3, 1, 4] = 1.98f;
            data[3, 1, 5] = 1.85f;

            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 1.77f;
            data[3, 2, 2] = 1.89f;
            data[3, 2, 3] = 2.01f;
            data[3, 2, 4] = 2.0f;
            data[3, 2, 5] = 1.87f;

            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 1.85f;
            data[3, 3, 2] = 1.96f;
            data[3, 3, 3] = 2.07f;
            data[3, 3, 4] = 2.02f;
            data[3, 3, 5] = 1.89f;

            /*xy == 5 */
            data[4, 0, 0] = 32f;
            // Slice 4 copies slice 0 except for 32 at [4, 0, 0].
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;

            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 1.71f;
            data[4, 1, 2] = 1.83f;
            data[4, 1, 3] = 1.97f;
            data[4, 1, 4] = 1.98f;
            data[4, 1, 5] = 1.85f;

            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 1.77f;
            data[4, 2, 2] = 1.89f;
            data[4, 2, 3] = 2.01f;
            data[4, 2, 4] = 2.0f;
            data[4, 2, 5] = 1.87f;

            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 1.85f;
            data[4, 3, 2] = 1.96f;
            data[4, 3, 3] = 2.07f;
            data[4, 3, 4] = 2.02f;
            data[4, 3, 5] = 1.89f;

            // Assigned last, after all cells are filled, so Data never holds a partial grid.
            Data = data;
        }

    }
}
