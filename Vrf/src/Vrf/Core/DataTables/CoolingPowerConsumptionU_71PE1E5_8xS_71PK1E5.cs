/*
 * Builds the same 5 × 4 × 6 grid of nullable single-precision values as the
 * CoolingPowerConsumptionU_71PE1E5_8xS_71PF1E5 table, with an identical Comment string, and passes
 * both to TableBase through its Comment and Data members. Row 0 of each slice carries 25, 30, 35,
 * 40 and 46 in columns 1 to 5. Column 0 of rows 1 to 3 carries 16, 19 and 22. The other cells hold
 * values from 2.2 to 2.73. Only cell [i, 0, 0] varies between slices, running 23, 25, 27, 29, 32.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Has no members besides its constructor; the table lives in inherited TableBase state.
    /// </summary>
    class CoolingPowerConsumptionU_71PE1E5_8xS_71PK1E5:TableBase
    {
        
        public CoolingPowerConsumptionU_71PE1E5_8xS_71PK1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Shape is slice × row × column, 120 cells in all, and every one is assigned below, so
            // no cell keeps the default null of Single?.
            Single?[,,] data = new Single?[5, 4, 6];

            // First value of slice 0 and the one per-slice difference; slices 1 to 4 use 25, 27,
            // 29 and 32 in the same position.
            data [0, 0, 0] = 23;
            data [0, 0, 1] = 25;
            data [0, 0, 2] = 30;
            data [0, 0, 3] = 35;
            data [0, 0, 4] = 40;
            data [0, 0, 5] = 46;
            data [0, 1, 0] = 16;
            // The f suffix makes these Single literals; without it the double constant would fail
            // to convert to Single? at compile time.
            data [0, 1, 1] = 2.25f;
            data [0, 1, 2] = 2.41f;
            data [0, 1, 3] = 2.59f;
            data [0, 1, 4] = 2.57f;
            data [0, 1, 5] = 2.2f;
            data [0, 2, 0] = 19;
            data [0, 2, 1] = 2.33f;
            data [0, 2, 2] = 2.49f;
            data [0, 2, 3] = 2.65f;
            data [0, 2, 4] = 2.6f;
            data [0, 2, 5] = 2.23f;
            data [0, 3, 0] = 22;
            data [0, 3, 1] = 2.44f;
            data [0, 3, 2] = 2.58f;
            data [0, 3, 3] = 2.73f;
            data [0, 3, 4] = 2.62f;
            data [0, 3, 5] = 2.25f;
            // From here slice 1 copies slice 0 except for its first cell, as slices 2, 3 and 4 do,
            // so edits to shared values must be repeated in each slice and in the PF1E5 table to
            // keep the two tables equal.
            data [1, 0, 0] = 25;
            data [1, 0, 1] = 25;
            data [1, 0, 2] = 30;
            data [1, 0, 3] = 35;
            data [1, 0, 4] = 40;
            data [1, 0, 5] = 46;
            data [1, 1, 0] = 16;
            data [1, 1, 1] = 2.25f;
            data [1, 1, 2] = 2.41f;
            data [1, 1, 3] = 2.59f;
            data [1, 1, 4] = 2.57f;
            data [1, 1, 5] = 2.2f;
            data [1, 2, 0] = 19;
            data [1, 2, 1] = 2.33f;
            data [1, 2, 2] = 2.49f;
            data [1, 2, 3] = 2.65f;
            data [1, 2, 4] = 2.6f;
            data [1, 2, 5] = 2.23f;
            data [1, 3, 0] = 22;
            data [1, 3, 1] = 2.44f;
            data [1, 3, 2] = 2.58f;
            data [1, 3, 3] = 2.73f;
            data [1, 3, 4] = 2.62f;
            data [1, 3, 5] = 2.25f;
            data [2, 0, 0] = 27;
            data [2, 0, 1] = 25;
            data [2, 0, 2] = 30;
            data [2, 0, 3] = 35;
            data [2, 0, 4] = 40;
            data [2, 0, 5] = 46;
            data [2, 1, 0] = 16;
            data [2, 1, 1] = 2.25f;
            data [2, 1, 2] = 2.41f;
            data [2, 1, 3] = 2.59f;
            data [2, 1, 4] = 2.57f;
            data [2, 1, 5] = 2.2f;
            data [2, 2, 0] = 19;
            data [2, 2, 1] = 2.33f;
            data [2, 2, 2] = 2.49f;
            data [2, 2, 3] = 2.65f;
            data [2, 2, 4] = 2.6f;
            data [2, 2, 5] = 2.23f;
            data [2, 3, 0] = 22;
            data [2, 3, 1] = 2.44f;
            data [2, 3, 2] = 2.58f;
            data [2, 3, 3] = 2.73f;
            data [2, 3, 4] = 2.62f;
            data [2, 3, 5] = 2.25f;
            data [3, 0, 0] = 29;
            data [3, 0, 1] = 25;
            data [3, 0, 2] = 30;
            data [3, 0, 3] = 35;
            data [3, 0, 4] = 40;
            data [3, 0, 5] = 46;
            data [3, 1, 0] = 16;
            data [3, 1, 1] = 2.25f;
            data [3, 1, 2] = 2.41f;
            data [3, 1, 3] = 2.59f;
            data [3, 1, 4] = 2.57f;
            data [3, 1, 5] = 2.2f;
            data [3, 2, 0] = 19;
            data [3, 2, 1] = 2.33f;
            data [3, 2, 2] = 2.49f;
            data [3, 2, 3] = 2.65f;
            data [3, 2, 4] = 2.6f;
            data [3, 2, 5] = 2.23f;
            data [3, 3, 0] = 22;
            data [3, 3, 1] = 2.44f;
            data [3, 3, 2] = 2.58f;
            data [3, 3, 3] = 2.73f;
            data [3, 3, 4] = 2.62f;
            data [3, 3, 5] = 2.25f;
            // Index 4 is the last slice allowed by the first dimension's size of 5.
            data [4, 0, 0] = 32;
            data [4, 0, 1] = 25;
            data [4, 0, 2] = 30;
            data [4, 0, 3] = 35;
            data [4, 0, 4] = 40;
            data [4, 0, 5] = 46;
            data [4, 1, 0] = 16;
            data [4, 1, 1] = 2.25f;
            data [4, 1, 2] = 2.41f;
            data [4, 1, 3] = 2.59f;
            data [4, 1, 4] = 2.57f;
            data [4, 1, 5] = 2.2f;
            data [4, 2, 0] = 19;
            data [4, 2, 1] = 2.33f;
            data [4, 2, 2] = 2.49f;
            data [4, 2, 3] = 2.65f;
            data [4, 2, 4] = 2.6f;
            data [4, 2, 5] = 2.23f;
            data [4, 3, 0] = 22;
            data [4, 3, 1] = 2.44f;
            data [4, 3, 2] = 2.58f;
            data [4, 3, 3] = 2.73f;
            data [4, 3, 4] = 2.62f;
            data [4, 3, 5] = 2.25f;



            // Data receives the grid only after all 120 cells are filled, so TableBase never sees
            // a partial table.
            Data = data;
        }
    }
}
