/*
 * Fills the inherited Data array with a fixed five-slice lookup table, each slice a 4 by 6 grid,
 * using only literals in the constructor. Nothing is computed and nothing is read here. In each
 * slice, row 0 and column 0 hold header-like numbers that recur from slice to slice, and the
 * remaining 3 by 5 cells hold decimal values.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no members of its own; its only job is to populate state inherited from TableBase.
    /// </summary>
    internal class SensibleHeatCapacityU_71PE1E5_8xS_71PT2E5 : TableBase
    {
        public SensibleHeatCapacityU_71PE1E5_8xS_71PT2E5()
        {
            // Comment and Data are both inherited; Comment only receives a label naming where the
            // figures came from.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Index order is [slice, row, column] with bounds 5, 4 and 6, giving 120 cells. The
            // 120 assignments below set every cell, so no element is left null despite the
            // nullable type. Any index past these bounds throws IndexOutOfRangeException.
            Data = new float?[5, 4, 6];

            // Cell [s,0,0] changes per slice, rising 23, 25, 27, 29, 32 from slice 0 to 4. Cells
            // [s,0,1] to [s,0,5] repeat 25, 30, 35, 40, 46 in every slice.
            Data[0, 0, 0] = 23;
            Data[0, 0, 1] = 25;
            Data[0, 0, 2] = 30;
            Data[0, 0, 3] = 35;
            Data[0, 0, 4] = 40;
            Data[0, 0, 5] = 46;

            // Rows 1 to 3 begin with 16, 19 and 22 in column 0 in every slice. Their columns 1 to
            // 5 hold values that do not rise from left to right (6.1 down to 5.1 here) or from row
            // 1 to row 3.
            Data[0, 1, 0] = 16;
            Data[0, 1, 1] = 6.1f;
            Data[0, 1, 2] = 6.0f;
            Data[0, 1, 3] = 5.9f;
            Data[0, 1, 4] = 5.6f;
            Data[0, 1, 5] = 5.1f;

            Data[0, 2, 0] = 19;
            Data[0, 2, 1] = 4.6f;
            Data[0, 2, 2] = 4.5f;
            Data[0, 2, 3] = 4.4f;
            Data[0, 2, 4] = 4.2f;
            Data[0, 2, 5] = 3.8f;

            Data[0, 3, 0] = 22;
            Data[0, 3, 1] = 3.3f;
            Data[0, 3, 2] = 3.0f;
            Data[0, 3, 3] = 2.9f;
            Data[0, 3, 4] = 2.8f;
            Data[0, 3, 5] = 2.4f;

            // Slice 1 keeps the same layout with larger values at matching positions, for example
            // [1,1,1] is 6.9 against 6.1 at [0,1,1].
            Data[1, 0, 0] = 25;
            Data[1, 0, 1] = 25;
            Data[1, 0, 2] = 30;
            Data[1, 0, 3] = 35;
            Data[1, 0, 4] = 40;
            Data[1, 0, 5] = 46;

            Data[1, 1, 0] = 16;
            Data[1, 1, 1] = 6.9f;
            Data[1, 1, 2] = 6.8f;
            Data[1, 1, 3] = 6.6f;
            Data[1, 1, 4] = 6.4f;
            Data[1, 1, 5] = 5.9f;

            Data[1, 2, 0] = 19;
            Data[1, 2, 1] = 5.4f;
            Data[1, 2, 2] = 5.3f;
            Data[1, 2, 3] = 5.1f;
            Data[1, 2, 4] = 5f;
            Data[1, 2, 5] = 4.6f;

            Data[1, 3, 0] = 22;
            Data[1, 3, 1] = 4f;
            Data[1, 3, 2] = 3.9f;
            Data[1, 3, 3] = 3.7f;
            Data[1, 3, 4] = 3.5f;
            Data[1, 3, 5] = 3.2f;

            Data[2, 0, 0] = 27;
            Data[2, 0, 1] = 25;
            Data[2, 0, 2] = 30;
            Data[2, 0, 3] = 35;
            Data[2, 0, 4] = 40;
            Data[2, 0, 5] = 46;

            Data[2, 1, 0] = 16;
            Data[2, 1, 1] = 7.7f;
            Data[2, 1, 2] = 7.6f;
            Data[2, 1, 3] = 7.4f;
            Data[2, 1, 4] = 7.2f;
            Data[2, 1, 5] = 6.3f;

            Data[2, 2, 0] = 19;
            Data[2, 2, 1] = 6.2f;
            Data[2, 2, 2] = 6.1f;
            Data[2, 2, 3] = 6f;
            Data[2, 2, 4] = 5.7f;
            Data[2, 2, 5] = 5.4f;

            Data[2, 3, 0] = 22;
            Data[2, 3, 1] = 4.8f;
            Data[2, 3, 2] = 4.7f;
            Data[2, 3, 3] = 4.5f;
            Data[2, 3, 4] = 4.3f;
            Data[2, 3, 5] = 4f;

            Data[3, 0, 0] = 29;
            Data[3, 0, 1] = 25;
            Data[3, 0, 2] = 30;
            Data[3, 0, 3] = 35;
            Data[3, 0, 4] = 40;
            Data[3, 0, 5] = 46;

            Data[3, 1, 0] = 16;
            Data[3, 1, 1] = 8.1f;
            Data[3, 1, 2] = 7.9f;
            Data[3, 1, 3] = 7.6f;
            Data[3, 1, 4] = 7.2f;
            Data[3, 1, 5] = 6.3f;

            Data[3, 2, 0] = 19;
            Data[3, 2, 1] = 7.1f;
            Data[3, 2, 2] = 7.0f;
            Data[3, 2, 3] = 6.8f;
            Data[3, 2, 4] = 6.5f;
            Data[3, 2, 5] = 6.3f;

            Data[3, 3, 0] = 22;
            Data[3, 3, 1] = 5.6f;
            Data[3, 3, 2] = 5.5f;
            Data[3, 3, 3] = 5.2f;
            Data[3, 3, 4] = 5.2f;
            Data[3, 3, 5] = 4.7f;

            // Apart from [4,0,0], which is 32 rather than 29, slice 4 repeats slice 3 cell for
            // cell. Editing only one of the two breaks that match.
            Data[4, 0, 0] = 32;
            Data[4, 0, 1] = 25;
            Data[4, 0, 2] = 30;
            Data[4, 0, 3] = 35;
            Data[4, 0, 4] = 40;
            Data[4, 0, 5] = 46;

            Data[4, 1, 0] = 16;
            Data[4, 1, 1] = 8.1f;
            Data[4, 1, 2] = 7.9f;
            Data[4, 1, 3] = 7.6f;
            Data[4, 1, 4] = 7.2f;
            Data[4, 1, 5] = 6.3f;

            Data[4, 2, 0] = 19;
            Data[4, 2, 1] = 7.1f;
            Data[4, 2, 2] = 7.0f;
            Data[4, 2, 3] = 6.8f;
            Data[4, 2, 4] = 6.5f;
            Data[4, 2, 5] = 6.3f;

            Data[4, 3, 0] = 22;
            Data[4, 3, 1] = 5.6f;
            Data[4, 3, 2] = 5.5f;
            Data[4, 3, 3] = 5.2f;
            Data[4, 3, 4] = 5.2f;
            // Sets [4,3,5], the highest index on every axis, which completes all 120 cells.
            Data[4, 3, 5] = 4.7f;
        }
    }
}
