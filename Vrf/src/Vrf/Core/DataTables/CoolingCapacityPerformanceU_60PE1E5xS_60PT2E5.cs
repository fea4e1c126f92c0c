/*
 * Builds one fixed grid of constants in its constructor and stores it in the inherited Data
 * member, with a source note in Comment. The grid is a 5 by 4 by 6 array of nullable floats. In
 * each of the five outer slices, row 0 holds a leading value followed by five column values, and
 * rows 1 to 3 each hold a leading value followed by five cell values. The five slices share the
 * same 23 values and differ only in the leading cell of row 0. Nothing here reads the grid back;
 * it is only filled and stored.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no fields of its own, so every instance gets its own newly allocated grid holding the
    /// same constants.
    /// </summary>
    class CoolingCapacityPerformanceU_60PE1E5xS_60PT2E5 : TableBase
    {
        /// <summary>
        /// Sets all 120 cells (24 per slice) one by one, so no element of the nullable array stays
        /// null even though the element type allows it.
        /// </summary>
        public CoolingCapacityPerformanceU_60PE1E5xS_60PT2E5()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // The first index (0 to 4) picks the slice, the second (0 to 3) the row and the third
            // (0 to 5) the column; changing any size means changing the assignments below to
            // match.
            float?[,,] table = new float?[5, 4, 6];

            // In row 0, column 0 is this slice's own leading value (23 here), and columns 1 to 5
            // rise 25, 30, 35, 40, 46 in every slice.
            table[0, 0, 0] = 23;
            table[0, 0, 1] = 25;
            table[0, 0, 2] = 30;
            table[0, 0, 3] = 35;
            table[0, 0, 4] = 40;
            table[0, 0, 5] = 46;
            // Rows 1 to 3 start with 16, 19 and 22; after that, each row falls left to right (row
            // 1 goes from 7.2 down to 6.2) and each column rises top to bottom (column 1 reads
            // 7.2, 7.5, 7.9).
            table[0, 1, 0] = 16;
            table[0, 1, 1] = 7.2f;
            table[0, 1, 2] = 7;
            table[0, 1, 3] = 6.8f;
            table[0, 1, 4] = 6.6f;
            table[0, 1, 5] = 6.2f;
            table[0, 2, 0] = 19;
            table[0, 2, 1] = 7.5f;
            table[0, 2, 2] = 7.3f;
            table[0, 2, 3] = 7.1f;
            table[0, 2, 4] = 6.8f;
            table[0, 2, 5] = 6.5f;
            table[0, 3, 0] = 22;
            table[0, 3, 1] = 7.9f;
            table[0, 3, 2] = 7.7f;
            table[0, 3, 3] = 7.4f;
            table[0, 3, 4] = 7.1f;
            table[0, 3, 5] = 6.7f;
            // Slice 1 matches slice 0 cell for cell except table[1, 0, 0], which is 25 instead of
            // 23; for example, table[1, 2, 4] and table[0, 2, 4] are both 6.8.
            table[1, 0, 0] = 25;
            table[1, 0, 1] = 25;
            table[1, 0, 2] = 30;
            table[1, 0, 3] = 35;
            table[1, 0, 4] = 40;
            table[1, 0, 5] = 46;
            table[1, 1, 0] = 16;
            table[1, 1, 1] = 7.2f;
            table[1, 1, 2] = 7;
            table[1, 1, 3] = 6.8f;
            table[1, 1, 4] = 6.6f;
            table[1, 1, 5] = 6.2f;
            table[1, 2, 0] = 19;
            table[1, 2, 1] = 7.5f;
            table[1, 2, 2] = 7.3f;
            table[1, 2, 3] = 7.1f;
            table[1, 2, 4] = 6.8f;
            table[1, 2, 5] = 6.5f;
            table[1, 3, 0] = 22;
            table[1, 3, 1] = 7.9f;
            table[1, 3, 2] = 7.7f;
            table[1, 3, 3] = 7.4f;
            table[1, 3, 4] = 7.1f;
            table[1, 3, 5] = 6.7f;
            // Slice 2 differs from slice 0 only in its leading value, 27.
            table[2, 0, 0] = 27;
            table[2, 0, 1] = 25;
            table[2, 0, 2] = 30;
            table[2, 0, 3] = 35;
            table[2, 0, 4] = 40;
            table[2, 0, 5] = 46;
            table[2, 1, 0] = 16;
            table[2, 1, 1] = 7.2f;
            table[2, 1, 2] = 7;
            table[2, 1, 3] = 6.8f;
            table[2, 1, 4] = 6.6f;
            table[2, 1, 5] = 6.2f;
            table[2, 2, 0] = 19;
            table[2, 2, 1] = 7.5f;
            table[2, 2, 2] = 7.3f;
            table[2, 2, 3] = 7.1f;
            table[2, 2, 4] = 6.8f;
            table[2, 2, 5] = 6.5f;
            table[2, 3, 0] = 22;
            table[2, 3, 1] = 7.9f;
            table[2, 3, 2] = 7.7f;
            table[2, 3, 3] = 7.4f;
            table[2, 3, 4] = 7.1f;
            table[2, 3, 5] = 6.7f;
            table[3, 0, 0] = 29;
            table[3, 0, 1] = 25;
            table[3, 0, 2] = 30;
            table[3, 0, 3] = 35;
            table[3, 0, 4] = 40;
            table[3, 0, 5] = 46;
            table[3, 1, 0] = 16;
            table[3, 1, 1] = 7.2f;
            table[3, 1, 2] = 7;
            table[3, 1, 3] = 6.8f;
            table[3, 1, 4] = 6.6f;
            table[3, 1, 5] = 6.2f;
            table[3, 2, 0] = 19;
            table[3, 2, 1] = 7.5f;
            table[3, 2, 2] = 7.3f;
            table[3, 2, 3] = 7.1f;
            table[3, 2, 4] = 6.8f;
            table[3, 2, 5] = 6.5f;
            table[3, 3, 0] = 22;
            table[3, 3, 1] = 7.9f;
            table[3, 3, 2] = 7.7f;
            table[3, 3, 3] = 7.4f;
            table[3, 3, 4] = 7.1f;
            table[3, 3, 5] = 6.7f;
            // Slice 4's leading value of 32 breaks the step of 2 seen in slices 0 to 3 (23, 25,
            // 27, 29), while its other 23 cells match slice 0.
            table[4, 0, 0] = 32;
            table[4, 0, 1] = 25;
            table[4, 0, 2] = 30;
            table[4, 0, 3] = 35;
            table[4, 0, 4] = 40;
            table[4, 0, 5] = 46;
            table[4, 1, 0] = 16;
            table[4, 1, 1] = 7.2f;
            table[4, 1, 2] = 7;
            table[4, 1, 3] = 6.8f;
            table[4, 1, 4] = 6.6f;
            table[4, 1, 5] = 6.2f;
            table[4, 2, 0] = 19;
            table[4, 2, 1] = 7.5f;
            table[4, 2, 2] = 7.3f;
            table[4, 2, 3] = 7.1f;
            table[4, 2, 4] = 6.8f;
            table[4, 2, 5] = 6.5f;
            table[4, 3, 0] = 22;
            table[4, 3, 1] = 7.9f;
            table[4, 3, 2] = 7.7f;
            table[4, 3, 3] = 7.4f;
            table[4, 3, 4] = 7.1f;
            table[4, 3, 5] = 6.7f;

            // Data receives the array only after every cell is set, and the constructor keeps no
            // other reference to it.
            this.Data = table;
        }
    }
}
