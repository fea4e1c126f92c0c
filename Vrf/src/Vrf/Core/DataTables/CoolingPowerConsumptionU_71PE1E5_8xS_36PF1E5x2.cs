/*
 * Builds a fixed 5×4×6 nullable float grid with the same layout and header values as
 * CoolingPowerConsumptionU_71PE1E5_8xCZ_280PAH1. Cell [s,0,0] steps 23, 25, 27, 29, 32 across the
 * five slices, row 0 then lists 25, 30, 35, 40, 46, and rows 1 to 3 start with 16, 19 and 22. Only
 * the fifteen body values differ, each 0.08 to 0.10 lower than its counterpart there, for example
 * 2.25 against 2.34. As in that table, the body rows are identical in all five slices, and the
 * finished grid goes to the inherited Data property.
 */
using Vrf.Core;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Carries no fields or methods of its own; constructing an instance builds the whole table.
    /// </summary>
    internal class CoolingPowerConsumptionU_71PE1E5_8xS_36PF1E5x2 : TableBase
    {
        /// <summary>
        /// Takes no arguments and builds a fresh array on each call, so writing into one instance's
        /// grid does not change another instance's grid.
        /// </summary>
        public CoolingPowerConsumptionU_71PE1E5_8xS_36PF1E5x2()
        {
            // This is the same source note the sibling table uses, so Comment alone does not tell
            // the two tables apart.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            
                // Holds 120 cells (5 × 4 × 6), all set below, so no cell is left null even though
                // the element type allows it.
                float?[,,] data = new float?[5, 4, 6];
                data[0, 0, 0] = 23f;
                data[0, 0, 1] = 25f;
                data[0, 0, 2] = 30f;
                data[0, 0, 3] = 35f;
                data[0, 0, 4] = 40f;
                data[0, 0, 5] = 46f;

                // Row 1 peaks in column 3 at 2.59, then falls to 2.57 and 2.20; rows 2 and 3
                // follow the same rise and fall, with every value slightly higher than the row
                // above.
                data[0, 1, 0] = 16f;
                data[0, 1, 1] = 2.25f;
                data[0, 1, 2] = 2.41f;
                data[0, 1, 3] = 2.59f;
                data[0, 1, 4] = 2.57f;
                data[0, 1, 5] = 2.20f;

                data[0, 2, 0] = 19f;
                data[0, 2, 1] = 2.33f;
                data[0, 2, 2] = 2.49f;
                data[0, 2, 3] = 2.65f;
                data[0, 2, 4] = 2.60f;
                data[0, 2, 5] = 2.23f;


                data[0, 3, 0] = 22f;
                data[0, 3, 1] = 2.44f;
                data[0, 3, 2] = 2.58f;
                data[0, 3, 3] = 2.73f;
                data[0, 3, 4] = 2.62f;
                data[0, 3, 5] = 2.25f;



                // Slice 1 copies slice 0 cell for cell except for its first cell, 25.
                data[1, 0, 0] = 25f;
                data[1, 0, 1] = 25f;
                data[1, 0, 2] = 30f;
                data[1, 0, 3] = 35f;
                data[1, 0, 4] = 40f;
                data[1, 0, 5] = 46f;

                data[1, 1, 0] = 16f;
                data[1, 1, 1] = 2.25f;
                data[1, 1, 2] = 2.41f;
                data[1, 1, 3] = 2.59f;
                data[1, 1, 4] = 2.57f;
                data[1, 1, 5] = 2.20f;

                data[1, 2, 0] = 19f;
                data[1, 2, 1] = 2.33f;
                data[1, 2, 2] = 2.49f;
                data[1, 2, 3] = 2.65f;
                data[1, 2, 4] = 2.60f;
                data[1, 2, 5] = 2.23f;

                data[1, 3, 0] = 22f;
                data[1, 3, 1] = 2.44f;
                data[1, 3, 2] = 2.58f;
                data[1, 3, 3] = 2.73f;
                data[1, 3, 4] = 2.62f;
                data[1, 3, 5] = 2.25f;


                // Slice 2 likewise differs from the earlier slices only in its first cell, 27.
                data[2, 0, 0] = 27f;
                data[2, 0, 1] = 25f;
                data[2, 0, 2] = 30f;
                data[2, 0, 3] = 35f;
                data[2, 0, 4] = 40f;
                data[2, 0, 5] = 46f;

                data[2, 1, 0] = 16f;
                data[2, 1, 1] = 2.25f;
                data[2, 1, 2] = 2.41f;
                data[2, 1, 3] = 2.59f;
                data[2, 1, 4] = 2.57f;
                data[2, 1, 5] = 2.20f;

                data[2, 2, 0] = 19f;
                data[2, 2, 1] = 2.33f;
                data[2, 2, 2] = 2.49f;
                data[2, 2, 3] = 2.65f;
                data[2, 2, 4] = 2.60f;
                data[2, 2, 5] = 2.23f;

                data[2, 3, 0] = 22f;
                data[2, 3, 1] = 2.44f;
                data[2, 3, 2] = 2.58f;
                data[2, 3, 3] = 2.73f;
                data[2, 3, 4] = 2.62f;
                data[2, 3, 5] = 2.25f;



                data[3, 0, 0] = 29f;
                data[3, 0, 1] = 25f;
                data[3, 0, 2] = 30f;
                data[3, 0, 3] = 35f;
                data[3, 0, 4] = 40f;
                data[3, 0, 5] = 46f;

                data[3, 1, 0] = 16f;
                data[3, 1, 1] = 2.25f;
                data[3, 1, 2] = 2.41f;
                data[3, 1, 3] = 2.59f;
                data[3, 1, 4] = 2.57f;
                data[3, 1, 5] = 2.20f;

                data[3, 2, 0] = 19f;
                data[3, 2, 1] = 2.33f;
                data[3, 2, 2] = 2.49f;
                data[3, 2, 3] = 2.65f;
                data[3, 2, 4] = 2.60f;
                data[3, 2, 5] = 2.23f;

                data[3, 3, 0] = 22f;
                data[3, 3, 1] = 2.44f;
                data[3, 3, 2] = 2.58f;
                data[3, 3, 3] = 2.73f;
                data[3, 3, 4] = 2.62f;
                data[3, 3, 5] = 2.25f;

                
                // This is the last slice; cell [4,0,0] is 32, a step of 3 after 29 where the
                // earlier steps were 2.
                data[4, 0, 0] = 32f;
                data[4, 0, 1] = 25f;
                data[4, 0, 2] = 30f;
                data[4, 0, 3] = 35f;
                data[4, 0, 4] = 40f;
                data[4, 0, 5] = 46f;

                data[4, 1, 0] = 16f;
                data[4, 1, 1] = 2.25f;
                data[4, 1, 2] = 2.41f;
                data[4, 1, 3] = 2.59f;
                data[4, 1, 4] = 2.57f;
                data[4, 1, 5] = 2.20f;


                data[4, 2, 0] = 19f;
                data[4, 2, 1] = 2.33f;
                data[4, 2, 2] = 2.49f;
                data[4, 2, 3] = 2.65f;
                data[4, 2, 4] = 2.60f;
                data[4, 2, 5] = 2.23f;


                data[4, 3, 0] = 22f;
                data[4, 3, 1] = 2.44f;
                data[4, 3, 2] = 2.58f;
                data[4, 3, 3] = 2.73f;
                data[4, 3, 4] = 2.62f;
                data[4, 3, 5] = 2.25f;

                // The grid is published only after every cell is written, in the same order as the
                // sibling table.
                Data = data;
        }
    }
}
