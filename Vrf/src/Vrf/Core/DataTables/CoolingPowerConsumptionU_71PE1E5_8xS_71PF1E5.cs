/*
 * Builds a fixed three-dimensional grid of nullable single-precision numbers and stores it, with a
 * source note, in the TableBase members Comment and Data when an instance is constructed. The grid
 * has five slices of four rows by six columns. In every slice, row 0 lists 25, 30, 35, 40 and 46
 * in columns 1 to 5, and column 0 of rows 1 to 3 lists 16, 19 and 22. The remaining cells hold
 * values between 2.2 and 2.73. The five slices differ only in cell [i, 0, 0], which rises 23, 25,
 * 27, 29, 32.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields of its own; everything it adds is written into inherited TableBase state
    /// by the constructor.
    /// </summary>
    class CoolingPowerConsumptionU_71PE1E5_8xS_71PF1E5:TableBase
    {
        
        public CoolingPowerConsumptionU_71PE1E5_8xS_71PF1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Indices are slice, row, column: 5 × 4 × 6 = 120 cells. The assignments below set
            // each of the 120, so no cell stays null; enlarging a dimension without adding
            // assignments would leave null cells.
            Single?[,,] data = new Single?[5, 4, 6];

            // Cell [0, 0, 0] is the only cell that changes from slice to slice; the five slices
            // put 23, 25, 27, 29 and 32 here.
            data [0, 0, 0] = 23;
            data [0, 0, 1] = 25;
            data [0, 0, 2] = 30;
            data [0, 0, 3] = 35;
            data [0, 0, 4] = 40;
            data [0, 0, 5] = 46;
            data [0, 1, 0] = 16;
            // Fractional literals need the f suffix, because a double literal has no implicit
            // conversion to Single? and would not compile; whole numbers such as 16 convert
            // implicitly.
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
            // Slice 1 repeats slice 0 cell for cell apart from this first value, and so do slices
            // 2 to 4, so a correction to any other value must be made in all five slices.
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
            // Last slice, index 4 of the first dimension, whose size 5 makes this the upper bound.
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



            // Data is assigned only after the local array is completely filled, so TableBase never
            // holds a partly built grid.
            Data = data;
        }
    }
}
