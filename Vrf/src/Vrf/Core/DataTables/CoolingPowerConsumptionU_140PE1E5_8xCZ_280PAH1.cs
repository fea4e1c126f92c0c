/*
 * Builds the same kind of 5 × 4 × 6 lookup grid as the table class above, with different
 * constants, and stores it in the inherited Data property with a source note in Comment. Index
 * order is slice, row, column: row 0 of each slice holds column keys, column 0 holds row keys, and
 * cell [i,0,0] holds the slice key. The constructor does all the work and computes nothing.
 */
namespace Vrf.Core.DataTables {
    //FROM FILE SM830211-05_captables.pdf
    internal class CoolingPowerConsumptionU_140PE1E5_8xCZ_280PAH1 : TableBase {
        public CoolingPowerConsumptionU_140PE1E5_8xCZ_280PAH1() {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each of the 120 cells is assigned exactly once below, so the grid has no null
            // entries once Data is set.
            var d = new float?[5, 4, 6];
            //clT 23.00 °C
            d[0, 0, 0] = 23;
            d[0, 0, 1] = 25;
            d[0, 0, 2] = 30;
            d[0, 0, 3] = 35;
            d[0, 0, 4] = 40;
            d[0, 0, 5] = 46;
            d[0, 1, 0] = 16;
            d[0, 1, 1] = 5.03f;
            d[0, 1, 2] = 5.4f;
            d[0, 1, 3] = 5.75f;
            d[0, 1, 4] = 5.98f;
            d[0, 1, 5] = 4.89f;
            d[0, 2, 0] = 19;
            d[0, 2, 1] = 5.25f;
            d[0, 2, 2] = 5.64f;
            d[0, 2, 3] = 6;
            d[0, 2, 4] = 6.24f;
            d[0, 2, 5] = 5.1f;
            // Row keys are 16, 19 and 22 in every slice. Tracing one cell, d[0,3,4] = 6.45 sits at
            // slice 23, row 22, column 40.
            d[0, 3, 0] = 22;
            d[0, 3, 1] = 5.43f;
            d[0, 3, 2] = 5.83f;
            d[0, 3, 3] = 6.21f;
            d[0, 3, 4] = 6.45f;
            d[0, 3, 5] = 5.27f;
            //clT 25.00 °C
            d[1, 0, 0] = 25;
            d[1, 0, 1] = 25;
            d[1, 0, 2] = 30;
            d[1, 0, 3] = 35;
            d[1, 0, 4] = 40;
            d[1, 0, 5] = 46;
            d[1, 1, 0] = 16;
            d[1, 1, 1] = 5.12f;
            d[1, 1, 2] = 5.5f;
            d[1, 1, 3] = 5.85f;
            d[1, 1, 4] = 6.08f;
            d[1, 1, 5] = 4.97f;
            d[1, 2, 0] = 19;
            d[1, 2, 1] = 5.34f;
            d[1, 2, 2] = 5.73f;
            d[1, 2, 3] = 6.1f;
            d[1, 2, 4] = 6.34f;
            d[1, 2, 5] = 5.18f;
            d[1, 3, 0] = 22;
            d[1, 3, 1] = 5.52f;
            d[1, 3, 2] = 5.93f;
            d[1, 3, 3] = 6.31f;
            d[1, 3, 4] = 6.56f;
            d[1, 3, 5] = 5.36f;
            //clT 27.00 °C
            d[2, 0, 0] = 27;
            d[2, 0, 1] = 25;
            d[2, 0, 2] = 30;
            d[2, 0, 3] = 35;
            d[2, 0, 4] = 40;
            d[2, 0, 5] = 46;
            d[2, 1, 0] = 16;
            d[2, 1, 1] = 5.2f;
            d[2, 1, 2] = 5.59f;
            d[2, 1, 3] = 5.94f;
            d[2, 1, 4] = 6.18f;
            d[2, 1, 5] = 5.05f;
            d[2, 2, 0] = 19;
            d[2, 2, 1] = 5.43f;
            d[2, 2, 2] = 5.83f;
            d[2, 2, 3] = 6.2f;
            d[2, 2, 4] = 6.45f;
            d[2, 2, 5] = 5.27f;
            d[2, 3, 0] = 22;
            d[2, 3, 1] = 5.61f;
            d[2, 3, 2] = 6.03f;
            d[2, 3, 3] = 6.41f;
            d[2, 3, 4] = 6.67f;
            d[2, 3, 5] = 5.45f;
            //clT 29.00 °C
            d[3, 0, 0] = 29;
            d[3, 0, 1] = 25;
            d[3, 0, 2] = 30;
            d[3, 0, 3] = 35;
            d[3, 0, 4] = 40;
            d[3, 0, 5] = 46;
            d[3, 1, 0] = 16;
            d[3, 1, 1] = 5.21f;
            d[3, 1, 2] = 5.6f;
            d[3, 1, 3] = 5.96f;
            d[3, 1, 4] = 6.2f;
            d[3, 1, 5] = 5.06f;
            d[3, 2, 0] = 19;
            d[3, 2, 1] = 5.44f;
            d[3, 2, 2] = 5.84f;
            d[3, 2, 3] = 6.22f;
            d[3, 2, 4] = 6.46f;
            d[3, 2, 5] = 5.28f;
            d[3, 3, 0] = 22;
            d[3, 3, 1] = 5.63f;
            d[3, 3, 2] = 6.04f;
            d[3, 3, 3] = 6.43f;
            d[3, 3, 4] = 6.69f;
            d[3, 3, 5] = 5.47f;
            //clT 32.00 °C
            d[4, 0, 0] = 32;
            d[4, 0, 1] = 25;
            d[4, 0, 2] = 30;
            d[4, 0, 3] = 35;
            d[4, 0, 4] = 40;
            d[4, 0, 5] = 46;
            d[4, 1, 0] = 16;
            d[4, 1, 1] = 5.23f;
            d[4, 1, 2] = 5.61f;
            d[4, 1, 3] = 5.97f;
            d[4, 1, 4] = 6.21f;
            d[4, 1, 5] = 5.08f;
            d[4, 2, 0] = 19;
            d[4, 2, 1] = 5.45f;
            d[4, 2, 2] = 5.86f;
            d[4, 2, 3] = 6.23f;
            d[4, 2, 4] = 6.48f;
            d[4, 2, 5] = 5.3f;
            d[4, 3, 0] = 22;
            d[4, 3, 1] = 5.64f;
            d[4, 3, 2] = 6.06f;
            d[4, 3, 3] = 6.45f;
            d[4, 3, 4] = 6.7f;
            d[4, 3, 5] = 5.48f;
            // Data is assigned last, after every cell is filled, and d is not touched again.
            Data = d;
        }
    }
}
