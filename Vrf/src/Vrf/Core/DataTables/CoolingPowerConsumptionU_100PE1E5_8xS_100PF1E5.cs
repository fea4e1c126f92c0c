/*
 * Fills one constant lookup grid of nullable floats and stores it, along with a note naming its
 * source document, in the Comment and Data members inherited from TableBase. Its shape and key
 * layout match the other table in this document: 5 layers of 4 rows by 6 columns, with keys in row
 * 0 and column 0 of each layer and every one of the 120 cells set.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Only the constructor below does any work; the class adds no state.
    /// </summary>
    class CoolingPowerConsumptionU_100PE1E5_8xS_100PF1E5 : TableBase
    {
        public CoolingPowerConsumptionU_100PE1E5_8xS_100PF1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The third index runs across columns; writes below reach index 4 on the first
            // dimension, 3 on the second and 5 on the third, so the bounds must stay 5, 4, 6.
            float?[,,] data = new float?[5, 4, 6];
            // Layer keys sit at [layer, 0, 0] and increase 23, 25, 27, 29, 32.
            data[0, 0, 0] = 23f;
            // Column keys follow in row 0: 25, 30, 35, 40, 46, repeated identically in later
            // layers.
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0,5] = 46f;
            // Each value row opens with its row key (16, 19 or 22); data[0, 1, 3] = 3.43 is thus
            // the value for layer key 23, row key 16 and column key 35.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 3f;
            data[0, 1, 2] = 3.23f;
            data[0, 1, 3] = 3.43f;
            data[0, 1, 4] = 3.57f;
            data[0, 1, 5] = 2.92f;
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 3.13f;
            data[0, 2, 2] = 3.36f;
            data[0, 2, 3] = 3.58f;
            data[0, 2, 4] = 3.72f;
            data[0, 2, 5] = 3.04f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 3.24f;
            data[0, 3, 2] = 3.48f;
            data[0, 3, 3] = 3.7f;
            data[0, 3, 4] = 3.85f;
            data[0, 3, 5] = 3.15f;
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 3.05f;
            data[1, 1, 2] = 3.28f;
            data[1, 1, 3] = 3.49f;
            data[1, 1, 4] = 3.63f;
            data[1, 1, 5] = 2.97f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 3.18f;
            data[1, 2, 2] = 3.42f;
            data[1, 2, 3] = 3.64f;
            data[1, 2, 4] = 3.79f;
            data[1, 2, 5] = 3.09f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 3.29f;
            data[1, 3, 2] = 3.54f;
            data[1, 3, 3] = 3.77f;
            data[1, 3, 4] = 3.92f;
            data[1, 3, 5] = 3.2f;
            // Layer 2 is keyed 27; data[2, 2, 4] = 3.85 belongs to row key 19 and column key 40.
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 3.1f;
            data[2, 1, 2] = 3.33f;
            data[2, 1, 3] = 3.55f;
            data[2, 1, 4] = 3.69f;
            data[2, 1, 5] = 3.02f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 3.24f;
            data[2, 2, 2] = 3.48f;
            data[2, 2, 3] = 3.7f;
            data[2, 2, 4] = 3.85f;
            data[2, 2, 5] = 3.15f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 3.35f;
            data[2, 3, 2] = 3.6f;
            data[2, 3, 3] = 3.83f;
            data[2, 3, 4] = 3.98f;
            data[2, 3, 5] = 3.25f;
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 3.11f;
            data[3, 1, 2] = 3.34f;
            data[3, 1, 3] = 3.56f;
            data[3, 1, 4] = 3.7f;
            data[3, 1, 5] = 3.02f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 3.25f;
            data[3, 2, 2] = 3.49f;
            data[3, 2, 3] = 3.71f;
            data[3, 2, 4] = 3.86f;
            data[3, 2, 5] = 3.15f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 3.36f;
            data[3, 3, 2] = 3.61f;
            data[3, 3, 3] = 3.84f;
            data[3, 3, 4] = 3.99f;
            data[3, 3, 5] = 3.26f;
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 3.12f;
            data[4, 1, 2] = 3.35f;
            data[4, 1, 3] = 3.56f;
            data[4, 1, 4] = 3.71f;
            data[4, 1, 5] = 3.03f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 3.25f;
            data[4, 2, 2] = 3.5f;
            data[4, 2, 3] = 3.72f;
            data[4, 2, 4] = 3.87f;
            data[4, 2, 5] = 3.16f;
            // Last row of the last layer: row key 22 under layer key 32, so data[4, 3, 4] = 4
            // answers column key 40.
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 3.37f;
            data[4, 3, 2] = 3.62f;
            data[4, 3, 3] = 3.85f;
            data[4, 3, 4] = 4f;
            data[4, 3, 5] = 3.27f;
            // The local array becomes Data only after all cells are written.
            Data = data;
        }
    }
}
