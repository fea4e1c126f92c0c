/*
 * Fills a fixed lookup table of nullable floats in the constructor and passes it, with a note
 * naming its source, to the TableBase members Comment and Data. The array is five grids of four
 * rows by six columns. Row 0 and column 0 of each grid carry keys, and the remaining cells carry
 * values. Cell [s,0,0] keys grid s, cells [s,0,1..5] key the columns, and cells [s,1..3,0] key the
 * rows.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_100PE1E5_8xS_36PY1E5x3 : TableBase
    {
        public CoolingPowerConsumptionU_100PE1E5_8xS_36PY1E5x3()
        {
            // Only a text label; the numbers below do not depend on it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The three indexes are grid, row, column; every one of the 120 cells is set, so no
            // null remains.
            float?[,,] data = new float?[5, 4, 6]; //Suction, Total, Outdoor
            // Grid 0 is keyed 23; the column keys 25 to 46 are stored again in row 0 of each grid.
            data[0, 0, 0] = 23; data[0, 0, 1] = 25; data[0, 0, 2] = 30; data[0, 0, 3] = 35; data[0, 0, 4] = 40; data[0, 0, 5] = 46;
            data[0, 1, 0] = 16; data[0, 1, 1] = 3.0f; data[0, 1, 2] = 3.23f; data[0, 1, 3] = 3.43f; data[0, 1, 4] = 3.57f; data[0, 1, 5] = 2.92f;
            data[0, 2, 0] = 19; data[0, 2, 1] = 3.13f; data[0, 2, 2] = 3.36f; data[0, 2, 3] = 3.58f; data[0, 2, 4] = 3.72f; data[0, 2, 5] = 3.04f;
            // Row keyed 22: for example data[0,3,2] = 3.48 is read at grid key 23 and column key
            // 30.
            data[0, 3, 0] = 22; data[0, 3, 1] = 3.24f; data[0, 3, 2] = 3.48f; data[0, 3, 3] = 3.70f; data[0, 3, 4] = 3.85f; data[0, 3, 5] = 3.15f;
            data[1, 0, 0] = 25; data[1, 0, 1] = 25; data[1, 0, 2] = 30; data[1, 0, 3] = 35; data[1, 0, 4] = 40; data[1, 0, 5] = 46;
            data[1, 1, 0] = 16; data[1, 1, 1] = 3.05f; data[1, 1, 2] = 3.28f; data[1, 1, 3] = 3.49f; data[1, 1, 4] = 3.63f; data[1, 1, 5] = 2.97f;
            data[1, 2, 0] = 19; data[1, 2, 1] = 3.18f; data[1, 2, 2] = 3.42f; data[1, 2, 3] = 3.64f; data[1, 2, 4] = 3.79f; data[1, 2, 5] = 3.09f;
            data[1, 3, 0] = 22; data[1, 3, 1] = 3.29f; data[1, 3, 2] = 3.54f; data[1, 3, 3] = 3.77f; data[1, 3, 4] = 3.92f; data[1, 3, 5] = 3.20f;
            // Grid keys rise 23, 25, 27, 29, 32 down the first index, while row keys stay 16, 19,
            // 22.
            data[2, 0, 0] = 27; data[2, 0, 1] = 25; data[2, 0, 2] = 30; data[2, 0, 3] = 35; data[2, 0, 4] = 40; data[2, 0, 5] = 46;
            data[2, 1, 0] = 16; data[2, 1, 1] = 3.10f; data[2, 1, 2] = 3.33f; data[2, 1, 3] = 3.55f; data[2, 1, 4] = 3.69f; data[2, 1, 5] = 3.02f;
            data[2, 2, 0] = 19; data[2, 2, 1] = 3.24f; data[2, 2, 2] = 3.48f; data[2, 2, 3] = 3.70f; data[2, 2, 4] = 3.85f; data[2, 2, 5] = 3.15f;
            data[2, 3, 0] = 22; data[2, 3, 1] = 3.35f; data[2, 3, 2] = 3.60f; data[2, 3, 3] = 3.83f; data[2, 3, 4] = 3.98f; data[2, 3, 5] = 3.25f;
            data[3, 0, 0] = 29; data[3, 0, 1] = 25; data[3, 0, 2] = 30; data[3, 0, 3] = 35; data[3, 0, 4] = 40; data[3, 0, 5] = 46;
            data[3, 1, 0] = 16; data[3, 1, 1] = 3.11f; data[3, 1, 2] = 3.34f; data[3, 1, 3] = 3.56f; data[3, 1, 4] = 3.70f; data[3, 1, 5] = 3.02f;
            data[3, 2, 0] = 19; data[3, 2, 1] = 3.25f; data[3, 2, 2] = 3.49f; data[3, 2, 3] = 3.71f; data[3, 2, 4] = 3.86f; data[3, 2, 5] = 3.15f;
            data[3, 3, 0] = 22; data[3, 3, 1] = 3.36f; data[3, 3, 2] = 3.61f; data[3, 3, 3] = 3.84f; data[3, 3, 4] = 3.99f; data[3, 3, 5] = 3.26f;
            data[4, 0, 0] = 32; data[4, 0, 1] = 25; data[4, 0, 2] = 30; data[4, 0, 3] = 35; data[4, 0, 4] = 40; data[4, 0, 5] = 46;
            data[4, 1, 0] = 16; data[4, 1, 1] = 3.12f; data[4, 1, 2] = 3.35f; data[4, 1, 3] = 3.56f; data[4, 1, 4] = 3.71f; data[4, 1, 5] = 3.03f;
            data[4, 2, 0] = 19; data[4, 2, 1] = 3.25f; data[4, 2, 2] = 3.50f; data[4, 2, 3] = 3.72f; data[4, 2, 4] = 3.87f; data[4, 2, 5] = 3.16f;
            // In the final row of the last grid, data[4,3,5] = 3.27 lies under column key 46.
            data[4, 3, 0] = 22; data[4, 3, 1] = 3.37f; data[4, 3, 2] = 3.62f; data[4, 3, 3] = 3.85f; data[4, 3, 4] = 4.00f; data[4, 3, 5] = 3.27f;

            // The filled array is assigned to Data once, as the last step of the constructor.
            Data = data;
        }
    }
}
