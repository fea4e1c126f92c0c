/*
 * Builds one fixed grid of nullable floats in the constructor and hands it to the base table
 * through the Data property, together with a Comment string naming its source. The grid has five
 * slices of four rows by six columns. In each slice, row 0 and column 0 hold header numbers, and
 * the remaining three-by-five block holds the table values. Nothing in this class reads the grid
 * back after assigning it.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_140PE1E5_8xS_140PT1E5 : TableBase
    {
        /// <summary>
        /// All the work happens here, so each new instance builds its own array. Every one of the
        /// 120 cells (5 × 4 × 6) is assigned below, so no cell is left null.
        /// </summary>
        public CoolingPowerConsumptionU_140PE1E5_8xS_140PT1E5()
            : base()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The first index picks a slice, the second a row and the third a column. The bounds
            // 5, 4 and 6 must cover the highest indices used below (4, 3 and 5), or an assignment
            // throws IndexOutOfRangeException.
            Single?[, ,] data = new Single?[5, 4, 6];
            // Cell [s,0,0] is the only header cell that changes between slices: 23, 25, 27, 29 and
            // 32 for slices 0 to 4. Cells [s,0,1] to [s,0,5] repeat 25, 30, 35, 40 and 46 in every
            // slice.
            data[0, 0, 0] = 23f;
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 46f;
            // Rows 1 to 3 start with 16, 19 and 22 in column 0, the same in every slice. Columns 1
            // to 5 of those rows hold values, so [0,1,1] = 4.87 lines up with column header 25 and
            // row header 16 in the slice headed 23.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 4.87f;
            data[0, 1, 2] = 5.23f;
            data[0, 1, 3] = 5.56f;
            data[0, 1, 4] = 5.79f;
            data[0, 1, 5] = 4.73f;
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 5.08f;
            data[0, 2, 2] = 5.46f;
            data[0, 2, 3] = 5.8f;
            data[0, 2, 4] = 6.04f;
            data[0, 2, 5] = 4.93f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 5.25f;
            data[0, 3, 2] = 5.64f;
            data[0, 3, 3] = 6f;
            data[0, 3, 4] = 6.25f;
            data[0, 3, 5] = 5.1f;
            // Slice 1 repeats the header layout with 25 in its corner cell. Its values sit
            // slightly above slice 0 at the same position, for example [1,1,1] = 4.95 against
            // 4.87.
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 4.95f;
            data[1, 1, 2] = 5.32f;
            data[1, 1, 3] = 5.66f;
            data[1, 1, 4] = 5.88f;
            data[1, 1, 5] = 4.81f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 5.16f;
            data[1, 2, 2] = 5.55f;
            data[1, 2, 3] = 5.9f;
            data[1, 2, 4] = 6.14f;
            data[1, 2, 5] = 5.02f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 5.34f;
            data[1, 3, 2] = 5.74f;
            data[1, 3, 3] = 6.11f;
            data[1, 3, 4] = 6.35f;
            data[1, 3, 5] = 5.19f;
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 5.03f;
            data[2, 1, 2] = 5.41f;
            data[2, 1, 3] = 5.75f;
            data[2, 1, 4] = 5.98f;
            data[2, 1, 5] = 4.89f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 5.25f;
            data[2, 2, 2] = 5.64f;
            data[2, 2, 3] = 6f;
            data[2, 2, 4] = 6.24f;
            data[2, 2, 5] = 5.1f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 5.43f;
            data[2, 3, 2] = 5.83f;
            data[2, 3, 3] = 6.21f;
            data[2, 3, 4] = 6.46f;
            data[2, 3, 5] = 5.28f;
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 5.05f;
            data[3, 1, 2] = 5.42f;
            data[3, 1, 3] = 5.77f;
            data[3, 1, 4] = 6f;
            data[3, 1, 5] = 4.9f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 5.26f;
            data[3, 2, 2] = 5.65f;
            data[3, 2, 3] = 6.01f;
            data[3, 2, 4] = 6.26f;
            data[3, 2, 5] = 5.11f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 5.44f;
            data[3, 3, 2] = 5.85f;
            data[3, 3, 3] = 6.22f;
            data[3, 3, 4] = 6.47f;
            data[3, 3, 5] = 5.29f;
            // This is the last slice, with 32 in its corner cell. Its values differ only a little
            // from slice 3, for example [4,3,4] = 6.49 against 6.47.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 5.06f;
            data[4, 1, 2] = 5.43f;
            data[4, 1, 3] = 5.78f;
            data[4, 1, 4] = 6.01f;
            data[4, 1, 5] = 4.91f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 5.28f;
            data[4, 2, 2] = 5.67f;
            data[4, 2, 3] = 6.03f;
            data[4, 2, 4] = 6.27f;
            data[4, 2, 5] = 5.13f;
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 5.46f;
            data[4, 3, 2] = 5.86f;
            data[4, 3, 3] = 6.24f;
            data[4, 3, 4] = 6.49f;
            data[4, 3, 5] = 5.3f;
            // Data is assigned only after all 120 cells are filled, so this constructor never
            // exposes a partly built grid through it.
            this.Data = data;
        }
    }
}
