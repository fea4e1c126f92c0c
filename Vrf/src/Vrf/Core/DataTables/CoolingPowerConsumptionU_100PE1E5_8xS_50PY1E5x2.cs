/*
 * Builds one fixed lookup table in the constructor. It is a 5 x 4 x 6 grid of nullable floats,
 * filled cell by cell and then handed to the inherited Data property, with a source note put in
 * Comment. Each of the five slices along the first index has the same layout: cell [i,0,0] holds
 * the slice key, row 0 columns 1 to 5 hold column headings, column 0 rows 1 to 3 hold row
 * headings, and the other 3 x 5 cells hold body values.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members to TableBase. Every instance gets the same contents, set once in the
    /// constructor.
    /// </summary>
    class CoolingPowerConsumptionU_100PE1E5_8xS_50PY1E5x2 : TableBase
    {
        public CoolingPowerConsumptionU_100PE1E5_8xS_50PY1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Indexes are slice, row, column. All 120 cells are assigned below, so no entry stays
            // null here even though the element type allows it.
            Nullable<Single>[,,] data = new Nullable<Single>[5, 4, 6];
            // Slice keys go 23, 25, 27, 29, 32 down the first index. The steps are uneven, so a
            // slice index cannot be found from its key with a fixed step.
            data[0, 0, 0] = 23;
            // Column headings 25, 30, 35, 40, 46 are the same in every slice, so a column index
            // stands for the same heading in all five slices.
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Row headings 16, 19 and 22 are also the same in every slice.
            data[0, 1, 0] = 16;
            // Body literals need the f suffix because a double such as 3.00 does not convert
            // implicitly to float; the whole-number headings convert without it. For example,
            // data[2,1,3] = 3.55 is the value at slice key 27, row heading 16 and column heading
            // 35.
            data[0, 1, 1] = 3.00f;
            data[0, 1, 2] = 3.23f;
            data[0, 1, 3] = 3.43f;
            data[0, 1, 4] = 3.57f;
            data[0, 1, 5] = 2.92f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 3.13f;
            data[0, 2, 2] = 3.36f;
            data[0, 2, 3] = 3.58f;
            data[0, 2, 4] = 3.72f;
            data[0, 2, 5] = 3.04f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 3.24f;
            data[0, 3, 2] = 3.48f;
            data[0, 3, 3] = 3.70f;
            data[0, 3, 4] = 3.85f;
            data[0, 3, 5] = 3.15f;
            // Body values grow slightly from slice to slice: cell [x,1,1] goes 3.00, 3.05, 3.10,
            // 3.11, 3.12.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 3.05f;
            data[1, 1, 2] = 3.28f;
            data[1, 1, 3] = 3.49f;
            data[1, 1, 4] = 3.63f;
            data[1, 1, 5] = 2.97f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 3.18f;
            data[1, 2, 2] = 3.42f;
            data[1, 2, 3] = 3.64f;
            data[1, 2, 4] = 3.79f;
            data[1, 2, 5] = 3.09f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 3.29f;
            data[1, 3, 2] = 3.54f;
            data[1, 3, 3] = 3.77f;
            data[1, 3, 4] = 3.92f;
            data[1, 3, 5] = 3.20f;
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 3.10f;
            data[2, 1, 2] = 3.33f;
            data[2, 1, 3] = 3.55f;
            data[2, 1, 4] = 3.69f;
            data[2, 1, 5] = 3.02f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 3.24f;
            data[2, 2, 2] = 3.48f;
            data[2, 2, 3] = 3.70f;
            data[2, 2, 4] = 3.85f;
            data[2, 2, 5] = 3.15f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 3.35f;
            data[2, 3, 2] = 3.60f;
            data[2, 3, 3] = 3.83f;
            data[2, 3, 4] = 3.98f;
            data[2, 3, 5] = 3.25f;
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 3.11f;
            data[3, 1, 2] = 3.34f;
            data[3, 1, 3] = 3.56f;
            data[3, 1, 4] = 3.70f;
            data[3, 1, 5] = 3.02f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 3.25f;
            data[3, 2, 2] = 3.49f;
            data[3, 2, 3] = 3.71f;
            data[3, 2, 4] = 3.86f;
            data[3, 2, 5] = 3.15f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 3.36f;
            data[3, 3, 2] = 3.61f;
            data[3, 3, 3] = 3.84f;
            data[3, 3, 4] = 3.99f;
            data[3, 3, 5] = 3.26f;
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 3.12f;
            data[4, 1, 2] = 3.35f;
            data[4, 1, 3] = 3.56f;
            data[4, 1, 4] = 3.71f;
            data[4, 1, 5] = 3.03f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 3.25f;
            data[4, 2, 2] = 3.50f;
            data[4, 2, 3] = 3.72f;
            data[4, 2, 4] = 3.87f;
            data[4, 2, 5] = 3.16f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 3.37f;
            data[4, 3, 2] = 3.62f;
            data[4, 3, 3] = 3.85f;
            // 4.00 is the largest body value. In every row the values rise from column 1 to column
            // 4 and then drop at column 5, so the body does not grow steadily across columns.
            data[4, 3, 4] = 4.00f;
            data[4, 3, 5] = 3.27f;

            // Set only after every cell is filled, so this constructor never gives Data a partly
            // filled grid.
            Data = data;
        }
    }
}
