/*
 * Builds a second fixed grid of the same 5×4×6 layout as
 * CoolingPowerConsumptionU_140PE1E5_8xS_50PT1E5x3 and passes it, with its source Comment, to
 * TableBase. It uses the same headings and block keys; only the data cells differ, and each is
 * lower than the matching cell there. The constructor fills the whole grid before assigning Data.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_140PE1E5_8xS_50PT2E5x3 : TableBase
    {
        public CoolingPowerConsumptionU_140PE1E5_8xS_50PT2E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Index order is block, row, column. Index 0 on the last two axes holds headings, not
            // data. All 120 cells get a value, so no null is left.
            float?[,,] result = new float?[5, 4, 6];
            // The [i,0,0] cells key the blocks 23, 25, 27, 29 and 32 in order, matching the
            // sibling table, so a lookup by block index behaves the same in both.
            result[0, 0, 0] = 23.0f;
            result[0, 0, 1] = 25.0f;
            result[0, 0, 2] = 30.0f;
            result[0, 0, 3] = 35.0f;
            result[0, 0, 4] = 40.0f;
            result[0, 0, 5] = 46.0f;
            // Rows 1 to 3 begin with headings 16, 19, 22; data start at column 1.
            result[0, 1, 0] = 16.0f;
            // Example: key 23, row 16, column 25 gives 4.58 here against 4.87 in the sibling
            // table, a drop of 0.29.
            result[0, 1, 1] = 4.58f;
            result[0, 1, 2] = 4.93f;
            result[0, 1, 3] = 5.24f;
            result[0, 1, 4] = 5.45f;
            // As in the sibling table, column 5 (heading 46) falls below column 4: 4.45 after
            // 5.45.
            result[0, 1, 5] = 4.45f;
            result[0, 2, 0] = 19.0f;
            result[0, 2, 1] = 4.78f;
            result[0, 2, 2] = 5.14f;
            result[0, 2, 3] = 5.47f;
            result[0, 2, 4] = 5.68f;
            result[0, 2, 5] = 4.65f;
            result[0, 3, 0] = 22.0f;
            result[0, 3, 1] = 4.95f;
            result[0, 3, 2] = 5.32f;
            result[0, 3, 3] = 5.65f;
            result[0, 3, 4] = 5.88f;
            result[0, 3, 5] = 4.81f;
            result[1, 0, 0] = 25.0f;
            result[1, 0, 1] = 25.0f;
            result[1, 0, 2] = 30.0f;
            result[1, 0, 3] = 35.0f;
            result[1, 0, 4] = 40.0f;
            result[1, 0, 5] = 46.0f;
            result[1, 1, 0] = 16.0f;
            result[1, 1, 1] = 4.66f;
            result[1, 1, 2] = 5.01f;
            result[1, 1, 3] = 5.33f;
            result[1, 1, 4] = 5.54f;
            result[1, 1, 5] = 4.53f;
            result[1, 2, 0] = 19.0f;
            result[1, 2, 1] = 4.86f;
            result[1, 2, 2] = 5.22f;
            result[1, 2, 3] = 5.56f;
            result[1, 2, 4] = 5.78f;
            result[1, 2, 5] = 4.72f;
            result[1, 3, 0] = 22.0f;
            result[1, 3, 1] = 5.03f;
            result[1, 3, 2] = 5.4f;
            result[1, 3, 3] = 5.75f;
            result[1, 3, 4] = 5.98f;
            result[1, 3, 5] = 4.89f;
            // Block 2, key 27: row 22, column 40 gives [2,3,4] = 6.08.
            result[2, 0, 0] = 27.0f;
            result[2, 0, 1] = 25.0f;
            result[2, 0, 2] = 30.0f;
            result[2, 0, 3] = 35.0f;
            result[2, 0, 4] = 40.0f;
            result[2, 0, 5] = 46.0f;
            result[2, 1, 0] = 16.0f;
            result[2, 1, 1] = 4.74f;
            result[2, 1, 2] = 5.09f;
            result[2, 1, 3] = 5.42f;
            result[2, 1, 4] = 5.63f;
            result[2, 1, 5] = 4.6f;
            result[2, 2, 0] = 19.0f;
            result[2, 2, 1] = 4.94f;
            result[2, 2, 2] = 5.31f;
            result[2, 2, 3] = 5.65f;
            result[2, 2, 4] = 5.88f;
            result[2, 2, 5] = 4.8f;
            result[2, 3, 0] = 22.0f;
            result[2, 3, 1] = 5.11f;
            result[2, 3, 2] = 5.49f;
            result[2, 3, 3] = 5.85f;
            result[2, 3, 4] = 6.08f;
            result[2, 3, 5] = 4.97f;
            result[3, 0, 0] = 29.0f;
            result[3, 0, 1] = 25.0f;
            result[3, 0, 2] = 30.0f;
            result[3, 0, 3] = 35.0f;
            result[3, 0, 4] = 40.0f;
            result[3, 0, 5] = 46.0f;
            result[3, 1, 0] = 16.0f;
            result[3, 1, 1] = 4.75f;
            result[3, 1, 2] = 5.1f;
            result[3, 1, 3] = 5.43f;
            result[3, 1, 4] = 5.65f;
            result[3, 1, 5] = 4.62f;
            result[3, 2, 0] = 19.0f;
            result[3, 2, 1] = 4.96f;
            result[3, 2, 2] = 5.32f;
            result[3, 2, 3] = 5.66f;
            result[3, 2, 4] = 5.89f;
            result[3, 2, 5] = 4.81f;
            result[3, 3, 0] = 22.0f;
            result[3, 3, 1] = 5.13f;
            result[3, 3, 2] = 5.51f;
            result[3, 3, 3] = 5.86f;
            result[3, 3, 4] = 6.09f;
            result[3, 3, 5] = 4.98f;
            // Final block, key 32, holds the largest data values in this grid, up to 6.11 at
            // [4,3,4].
            result[4, 0, 0] = 32.0f;
            result[4, 0, 1] = 25.0f;
            result[4, 0, 2] = 30.0f;
            result[4, 0, 3] = 35.0f;
            result[4, 0, 4] = 40.0f;
            result[4, 0, 5] = 46.0f;
            result[4, 1, 0] = 16.0f;
            result[4, 1, 1] = 4.76f;
            result[4, 1, 2] = 5.12f;
            result[4, 1, 3] = 5.44f;
            result[4, 1, 4] = 5.66f;
            result[4, 1, 5] = 4.63f;
            result[4, 2, 0] = 19.0f;
            result[4, 2, 1] = 4.97f;
            result[4, 2, 2] = 5.34f;
            result[4, 2, 3] = 5.68f;
            result[4, 2, 4] = 5.91f;
            result[4, 2, 5] = 4.83f;
            result[4, 3, 0] = 22.0f;
            result[4, 3, 1] = 5.14f;
            result[4, 3, 2] = 5.52f;
            result[4, 3, 3] = 5.87f;
            result[4, 3, 4] = 6.11f;
            result[4, 3, 5] = 4.99f;
            // Assigning the local array only after the loop-free fill above keeps Data from being
            // set while cells are still unset.
            Data = result;
        }
    }
}
