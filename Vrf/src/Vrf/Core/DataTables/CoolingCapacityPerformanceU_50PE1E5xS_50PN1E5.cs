/*
 * Builds a fixed 5×4×6 table of nullable floats and passes it to the base class through the
 * inherited Data property, along with a source note in Comment. The constructor writes all 120
 * cells by explicit index and only then assigns the array. In each of the five outer slices, row 0
 * and column 0 frame a 3×5 block of values, and only cell [i,0,0] differs from one slice to the
 * next.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_50PE1E5xS_50PN1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_50PE1E5xS_50PN1E5()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // Indexed as [slice, row, column]; since all 5 × 4 × 6 = 120 cells are assigned below,
            // no element stays null, and resizing needs matching writes to avoid an
            // IndexOutOfRangeException or stray nulls.
            var data = new float?[5,4,6];
            // Cell [i,0,0] runs 23, 25, 27, 29, 32 for i = 0 to 4, while cells [i,0,1..5] are 25,
            // 30, 35, 40, 46 in every slice.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Rows 1 to 3 carry 16, 19 and 22 in column 0, then five values falling from left to
            // right. Whole numbers convert implicitly to float?, but decimals need the f suffix
            // because a double literal has no implicit conversion to float.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 5.9f;
            data[0, 1, 2] = 5.6f;
            data[0, 1, 3] = 5.2f;
            data[0, 1, 4] = 5;
            data[0, 1, 5] = 3.9f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 6.4f;
            data[0, 2, 2] = 6;
            data[0, 2, 3] = 5.6f;
            data[0, 2, 4] = 5.4f;
            data[0, 2, 5] = 4.2f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 7;
            data[0, 3, 2] = 6.5f;
            data[0, 3, 3] = 6.1f;
            data[0, 3, 4] = 5.9f;
            data[0, 3, 5] = 4.6f;
            // Slice 1 differs from slice 0 only at [1,0,0]; for example [1,2,3] and [0,2,3] both
            // hold 5.6.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 5.9f;
            data[1, 1, 2] = 5.6f;
            data[1, 1, 3] = 5.2f;
            data[1, 1, 4] = 5f;
            data[1, 1, 5] = 3.9f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 6.4f;
            data[1, 2, 2] = 6;
            data[1, 2, 3] = 5.6f;
            data[1, 2, 4] = 5.4f;
            data[1, 2, 5] = 4.2f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 7;
            data[1, 3, 2] = 6.5f;
            data[1, 3, 3] = 6.1f;
            data[1, 3, 4] = 5.9f;
            data[1, 3, 5] = 4.6f;
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 5.9f;
            data[2, 1, 2] = 5.6f;
            data[2, 1, 3] = 5.2f;
            data[2, 1, 4] = 5;
            data[2, 1, 5] = 3.9f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 6.4f;
            data[2, 2, 2] = 6;
            data[2, 2, 3] = 5.6f;
            data[2, 2, 4] = 5.4f;
            data[2, 2, 5] = 4.2f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 7;
            data[2, 3, 2] = 6.5f;
            data[2, 3, 3] = 6.1f;
            data[2, 3, 4] = 5.9f;
            data[2, 3, 5] = 4.6f;
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 5.9f;
            data[3, 1, 2] = 5.6f;
            data[3, 1, 3] = 5.2f;
            data[3, 1, 4] = 5;
            data[3, 1, 5] = 3.9f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 6.4f;
            data[3, 2, 2] = 6;
            data[3, 2, 3] = 5.6f;
            data[3, 2, 4] = 5.4f;
            data[3, 2, 5] = 4.2f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 7;
            data[3, 3, 2] = 6.5f;
            data[3, 3, 3] = 6.1f;
            data[3, 3, 4] = 5.9f;
            data[3, 3, 5] = 4.6f;
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 5.9f;
            data[4, 1, 2] = 5.6f;
            data[4, 1, 3] = 5.2f;
            data[4, 1, 4] = 5;
            data[4, 1, 5] = 3.9f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 6.4f;
            data[4, 2, 2] = 6;
            data[4, 2, 3] = 5.6f;
            data[4, 2, 4] = 5.4f;
            data[4, 2, 5] = 4.2f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 7;
            data[4, 3, 2] = 6.5f;
            data[4, 3, 3] = 6.1f;
            data[4, 3, 4] = 5.9f;
            data[4, 3, 5] = 4.6f;
            // Assigned after all 120 writes, so the array given to the base class is already fully
            // populated.
            Data = data;
        }
    }
}
