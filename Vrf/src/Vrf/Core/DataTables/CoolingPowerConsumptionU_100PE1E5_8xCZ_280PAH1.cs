/*
 * Builds a fixed grid of nullable floats and hands it, with a source note, to the inherited
 * Comment and Data of TableBase. The grid is 5 layers of 4 rows by 6 columns. In each layer, row 0
 * and column 0 carry keys, not values, which leaves 3 by 5 value cells. All 120 cells are
 * assigned, so none stays null, and nothing here reads the grid back.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Has no members of its own; constructing it is the whole job.
    /// </summary>
    class CoolingPowerConsumptionU_100PE1E5_8xCZ_280PAH1 : TableBase
    {
        public CoolingPowerConsumptionU_100PE1E5_8xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexes are layer, row, column; every write below needs exactly these bounds, so
            // adding a layer or row means enlarging the array first.
            float?[,,] data = new float?[5, 4, 6];
            // Cell [layer, 0, 0] is the layer's key; the keys rise 23, 25, 27, 29, 32 across
            // layers.
            data[0, 0, 0] = 23f;
            // The rest of row 0 holds column keys 25, 30, 35, 40, 46, the same in every layer.
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0,5] = 46f;
            // Rows 1 to 3 start with row keys 16, 19, 22 and then give one value per column key;
            // for example data[0, 1, 3] = 3.52 is the value at layer key 23, row key 16, column
            // key 35.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 3.08f;
            data[0, 1, 2] = 3.31f;
            data[0, 1, 3] = 3.52f;
            data[0, 1, 4] = 3.67f;
            data[0, 1, 5] = 3f;
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 3.22f;
            data[0, 2, 2] = 3.46f;
            data[0, 2, 3] = 3.68f;
            data[0, 2, 4] = 3.82f;
            data[0, 2, 5] = 3.12f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 3.33f;
            data[0, 3, 2] = 3.57f;
            data[0, 3, 3] = 3.8f;
            data[0, 3, 4] = 3.96f;
            data[0, 3, 5] = 3.23f;
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 3.14f;
            data[1, 1, 2] = 3.37f;
            data[1, 1, 3] = 3.58f;
            data[1, 1, 4] = 3.73f;
            data[1, 1, 5] = 3.05f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 3.27f;
            data[1, 2, 2] = 3.51f;
            data[1, 2, 3] = 3.74f;
            data[1, 2, 4] = 3.89f;
            data[1, 2, 5] = 3.18f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 3.38f;
            data[1, 3, 2] = 3.64f;
            data[1, 3, 3] = 3.87f;
            data[1, 3, 4] = 4.02f;
            data[1, 3, 5] = 3.29f;
            // Layer 2, keyed 27: data[2, 2, 4] = 3.95 sits at row key 19, column key 40.
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 3.19f;
            data[2, 1, 2] = 3.42f;
            data[2, 1, 3] = 3.64f;
            data[2, 1, 4] = 3.79f;
            data[2, 1, 5] = 3.1f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 3.33f;
            data[2, 2, 2] = 3.57f;
            data[2, 2, 3] = 3.8f;
            data[2, 2, 4] = 3.95f;
            data[2, 2, 5] = 3.23f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 3.44f;
            data[2, 3, 2] = 3.7f;
            data[2, 3, 3] = 3.93f;
            data[2, 3, 4] = 4.09f;
            data[2, 3, 5] = 3.34f;
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 3.2f;
            data[3, 1, 2] = 3.43f;
            data[3, 1, 3] = 3.65f;
            data[3, 1, 4] = 3.8f;
            data[3, 1, 5] = 3.1f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 3.33f;
            data[3, 2, 2] = 3.58f;
            data[3, 2, 3] = 3.81f;
            data[3, 2, 4] = 3.96f;
            data[3, 2, 5] = 3.24f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 3.45f;
            data[3, 3, 2] = 3.7f;
            data[3, 3, 3] = 3.94f;
            data[3, 3, 4] = 4.1f;
            data[3, 3, 5] = 3.35f;
            // Final layer, keyed 32, with unchanged row and column keys.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 3.2f;
            data[4, 1, 2] = 3.44f;
            data[4, 1, 3] = 3.66f;
            data[4, 1, 4] = 3.81f;
            data[4, 1, 5] = 3.11f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 3.34f;
            data[4, 2, 2] = 3.59f;
            data[4, 2, 3] = 3.82f;
            data[4, 2, 4] = 3.97f;
            data[4, 2, 5] = 3.25f;
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 3.46f;
            data[4, 3, 2] = 3.71f;
            data[4, 3, 3] = 3.95f;
            data[4, 3, 4] = 4.11f;
            data[4, 3, 5] = 3.36f;
            // Data is assigned only once every cell is filled.
            Data = data;
        }
    }
}
