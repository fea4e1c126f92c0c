
/*
 * Builds one fixed table of nullable floats in the constructor, records a source label in Comment,
 * and hands the array to the inherited Data property. The array has five slices. In each slice,
 * row 0 and column 0 hold values in a different range from the two-decimal figures in the other
 * cells. All five slices repeat the same cells except [i,0,0], which goes 23, 25, 27, 29, 32. How
 * Data is searched or interpolated is left to TableBase.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_71PE1E5_8xS_71PT2E5 : TableBase
    {
        /// <summary>
        /// There are no parameters, so every instance gets an identical table. All 120 cells are
        /// assigned before Data is set, so no element keeps its default of null.
        /// </summary>
        public CoolingPowerConsumptionU_71PE1E5_8xS_71PT2E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The bounds are 5 slices, 4 rows and 6 columns. Any index written below must stay
            // inside them, or construction throws IndexOutOfRangeException.
            var data = new float?[5, 4, 6];

            // The corner cell [i,0,0] is the only value that changes between slices.
            data[0, 0, 0] = 23;
            // Row 0, columns 1 to 5, holds 25, 30, 35, 40 and 46, rising by 5 except for a last
            // step of 6.
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Rows 1 to 3 start in column 0 with 16, 19 and 22, followed by five two-decimal
            // figures. For example, row 3, column 3 is 2.86.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 2.36f;
            data[0, 1, 2] = 2.53f;
            data[0, 1, 3] = 2.72f;
            data[0, 1, 4] = 2.70f;
            data[0, 1, 5] = 2.31f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 2.45f;
            data[0, 2, 2] = 2.61f;
            data[0, 2, 3] = 2.78f;
            data[0, 2, 4] = 2.72f;
            data[0, 2, 5] = 2.34f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 2.55f;
            data[0, 3, 2] = 2.71f;
            data[0, 3, 3] = 2.86f;
            data[0, 3, 4] = 2.75f;
            data[0, 3, 5] = 2.36f;

            // Slice 1 differs from slice 0 only in its corner, 25 instead of 23.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 2.36f;
            data[1, 1, 2] = 2.53f;
            data[1, 1, 3] = 2.72f;
            data[1, 1, 4] = 2.70f;
            data[1, 1, 5] = 2.31f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 2.45f;
            data[1, 2, 2] = 2.61f;
            data[1, 2, 3] = 2.78f;
            data[1, 2, 4] = 2.72f;
            data[1, 2, 5] = 2.34f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 2.55f;
            data[1, 3, 2] = 2.71f;
            data[1, 3, 3] = 2.86f;
            data[1, 3, 4] = 2.75f;
            data[1, 3, 5] = 2.36f;

            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 2.36f;
            data[2, 1, 2] = 2.53f;
            data[2, 1, 3] = 2.72f;
            data[2, 1, 4] = 2.70f;
            data[2, 1, 5] = 2.31f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 2.45f;
            data[2, 2, 2] = 2.61f;
            data[2, 2, 3] = 2.78f;
            data[2, 2, 4] = 2.72f;
            data[2, 2, 5] = 2.34f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 2.55f;
            data[2, 3, 2] = 2.71f;
            data[2, 3, 3] = 2.86f;
            data[2, 3, 4] = 2.75f;
            data[2, 3, 5] = 2.36f;

            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 2.36f;
            data[3, 1, 2] = 2.53f;
            data[3, 1, 3] = 2.72f;
            data[3, 1, 4] = 2.70f;
            data[3, 1, 5] = 2.31f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 2.45f;
            data[3, 2, 2] = 2.61f;
            data[3, 2, 3] = 2.78f;
            data[3, 2, 4] = 2.72f;
            data[3, 2, 5] = 2.34f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 2.55f;
            data[3, 3, 2] = 2.71f;
            data[3, 3, 3] = 2.86f;
            data[3, 3, 4] = 2.75f;
            data[3, 3, 5] = 2.36f;

            // The corner rises by 3 here, from 29 to 32, where the earlier steps were 2.
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 2.36f;
            data[4, 1, 2] = 2.53f;
            data[4, 1, 3] = 2.72f;
            data[4, 1, 4] = 2.70f;
            data[4, 1, 5] = 2.31f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 2.45f;
            data[4, 2, 2] = 2.61f;
            data[4, 2, 3] = 2.78f;
            data[4, 2, 4] = 2.72f;
            data[4, 2, 5] = 2.34f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 2.55f;
            data[4, 3, 2] = 2.71f;
            data[4, 3, 3] = 2.86f;
            data[4, 3, 4] = 2.75f;
            data[4, 3, 5] = 2.36f;

            // Data is assigned only after every cell is populated.
            Data = data;
        }
    }
}
