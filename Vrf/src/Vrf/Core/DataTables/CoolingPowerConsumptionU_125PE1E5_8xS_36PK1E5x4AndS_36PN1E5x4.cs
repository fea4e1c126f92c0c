/*
 * Two lookup tables of the same shape, each built in its constructor as a 5×4×6 grid of nullable
 * floats and handed to the inherited Data property together with a source note in Comment. The
 * first index picks one of five blocks, the second a row, the third a column. Row 0 of every block
 * is a header and column 0 of every row is a key, so the interior 5×3×5 cells are the readings.
 * Both classes use identical headers and keys and differ only in their interior values.
 */
namespace Vrf.Core.DataTables
{
    /// U-125PE1E5 -> 8xS-36PK1E5X4 power consumption for Outdoor Units...
    internal class CoolingPowerConsumptionU_125PE1E5_8xS_36PK1E5x4 : TableBase
    {
        /// <summary>
        /// Each construction builds a fresh array, so no instance shares its grid with another.
        /// </summary>
        public CoolingPowerConsumptionU_125PE1E5_8xS_36PK1E5x4()
        {
            // Comment records where the figures were taken from; nothing in this constructor reads
            // it.
            Comment = @"FROM FILE SM830211-05_captables.pdf";

            // The dimensions are 5 blocks, 4 rows (one header plus three data rows) and 6 columns
            // (one key plus five data columns).
            float?[,,] data = new float?[5, 4, 6];
            #pragma warning disable
            
            // Block 0 header: cell [0,0,0] holds this block's key, 23, and cells 1 to 5 hold the
            // column keys 25, 30, 35, 40, 46, which are repeated unchanged in every block. Later
            // blocks use keys 25, 27, 29 and 32, so the block keys rise from block 0 to block 4.
            data[0, 0, 0] = 23; data[0, 0, 1] = 25; data[0, 0, 2] = 30; data[0, 0, 3] = 35; data[0, 0, 4] = 40; data[0, 0, 5] = 46;
            // In each data row, cell 0 holds the row key (16, 19 or 22) and cells 1 to 5 line up
            // with the header's column keys. For example, [0,1,2] = 4.01 is the reading for block
            // key 23, row key 16 and column key 30.
            data[0, 1, 0] = 16; data[0, 1, 1] = 3.73f; data[0, 1, 2] = 4.01f; data[0, 1, 3] = 4.27f; data[0, 1, 4] = 4.44f; data[0, 1, 5] = 3.63f;
            data[0, 2, 0] = 19; data[0, 2, 1] = 3.89f; data[0, 2, 2] = 4.18f; data[0, 2, 3] = 4.45f; data[0, 2, 4] = 4.63f; data[0, 2, 5] = 3.78f;
            data[0, 3, 0] = 22; data[0, 3, 1] = 4.03f; data[0, 3, 2] = 4.33f; data[0, 3, 3] = 4.60f; data[0, 3, 4] = 4.79f; data[0, 3, 5] = 3.91f;

            // Every block repeats this layout. All 120 cells are assigned, so no element of the
            // nullable array is left null.
            data[1, 0, 0] = 25; data[1, 0, 1] = 25; data[1, 0, 2] = 30; data[1, 0, 3] = 35; data[1, 0, 4] = 40; data[1, 0, 5] = 46;
            data[1, 1, 0] = 16; data[1, 1, 1] = 3.80f; data[1, 1, 2] = 4.08f; data[1, 1, 3] = 4.34f; data[1, 1, 4] = 4.51f; data[1, 1, 5] = 3.69f;
            data[1, 2, 0] = 19; data[1, 2, 1] = 3.96f; data[1, 2, 2] = 4.25f; data[1, 2, 3] = 4.52f; data[1, 2, 4] = 4.71f; data[1, 2, 5] = 3.85f;
            data[1, 3, 0] = 22; data[1, 3, 1] = 4.10f; data[1, 3, 2] = 4.40f; data[1, 3, 3] = 4.68f; data[1, 3, 4] = 4.87f; data[1, 3, 5] = 3.98f;

            data[2, 0, 0] = 27; data[2, 0, 1] = 25; data[2, 0, 2] = 30; data[2, 0, 3] = 35; data[2, 0, 4] = 40; data[2, 0, 5] = 46;
            data[2, 1, 0] = 16; data[2, 1, 1] = 3.86f; data[2, 1, 2] = 4.15f; data[2, 1, 3] = 4.41f; data[2, 1, 4] = 4.59f; data[2, 1, 5] = 3.75f;
            data[2, 2, 0] = 19; data[2, 2, 1] = 4.03f; data[2, 2, 2] = 4.32f; data[2, 2, 3] = 4.60f; data[2, 2, 4] = 4.78f; data[2, 2, 5] = 3.91f;
            data[2, 3, 0] = 22; data[2, 3, 1] = 4.16f; data[2, 3, 2] = 4.47f; data[2, 3, 3] = 4.76f; data[2, 3, 4] = 4.95f; data[2, 3, 5] = 4.05f;

            data[3, 0, 0] = 29; data[3, 0, 1] = 25; data[3, 0, 2] = 30; data[3, 0, 3] = 35; data[3, 0, 4] = 40; data[3, 0, 5] = 46;
            data[3, 1, 0] = 16; data[3, 1, 1] = 3.87f; data[3, 1, 2] = 4.16f; data[3, 1, 3] = 4.42f; data[3, 1, 4] = 4.6f; data[3, 1, 5] = 3.76f;
            data[3, 2, 0] = 19; data[3, 2, 1] = 4.03f; data[3, 2, 2] = 4.33f; data[3, 2, 3] = 4.61f; data[3, 2, 4] = 4.8f; data[3, 2, 5] = 3.92f;
            data[3, 3, 0] = 22; data[3, 3, 1] = 4.17f; data[3, 3, 2] = 4.48f; data[3, 3, 3] = 4.77f; data[3, 3, 4] = 4.96f; data[3, 3, 5] = 4.06f;

            // Last block, key 32. A lookup for key 32, row key 22 and column key 40 resolves to
            // [4,3,4] = 4.97.
            data[4, 0, 0] = 32; data[4, 0, 1] = 25; data[4, 0, 2] = 30; data[4, 0, 3] = 35; data[4, 0, 4] = 40; data[4, 0, 5] = 46;
            data[4, 1, 0] = 16; data[4, 1, 1] = 3.88f; data[4, 1, 2] = 4.17f; data[4, 1, 3] = 4.43f; data[4, 1, 4] = 4.61f; data[4, 1, 5] = 3.77f;
            data[4, 2, 0] = 19; data[4, 2, 1] = 4.04f; data[4, 2, 2] = 4.35f; data[4, 2, 3] = 4.62f; data[4, 2, 4] = 4.81f; data[4, 2, 5] = 3.93f;
            // In every data row of both tables, the column-46 value is below the column-40 value.
            // For example, 4.07 is below 4.97 here.
            data[4, 3, 0] = 22; data[4, 3, 1] = 4.18f; data[4, 3, 2] = 4.50f; data[4, 3, 3] = 4.78f; data[4, 3, 4] = 4.97f; data[4, 3, 5] = 4.07f;

            #pragma warning restore
            // Data is set only after every cell has been filled, so anything reading Data through
            // this constructor sees the complete grid.
            Data = data;
        }
    }

    /// U-125PE1E5 -> 8xS-36PN1E5X4 power consumption for Outdoor Units...
    internal class CoolingPowerConsumptionU_125PE1E5_8xS_36PN1E5x4 : TableBase
    {
        /// <summary>
        /// Same shape, same headers and same keys as the first table. Only the interior readings
        /// differ.
        /// </summary>
        public CoolingPowerConsumptionU_125PE1E5_8xS_36PN1E5x4()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";

            // The grid must stay 5×4×6 with headers in row 0 and keys in column 0, matching the
            // first table, so both can be read the same way.
            float?[,,] data = new float?[5, 4, 6];
            #pragma warning disable
            // As in the first table, the block key is 23 and the column keys are 25 to 46.
            // Interior readings here are higher, for example [0,1,1] = 3.90 against 3.73.
            data[0, 0, 0] = 23; data[0, 0, 1] = 25; data[0, 0, 2] = 30; data[0, 0, 3] = 35; data[0, 0, 4] = 40; data[0, 0, 5] = 46;
            data[0, 1, 0] = 16; data[0, 1, 1] = 3.90f; data[0, 1, 2] = 4.18f; data[0, 1, 3] = 4.45f; data[0, 1, 4] = 4.63f; data[0, 1, 5] = 3.78f;
            data[0, 2, 0] = 19; data[0, 2, 1] = 4.06f; data[0, 2, 2] = 4.36f; data[0, 2, 3] = 4.64f; data[0, 2, 4] = 4.83f; data[0, 2, 5] = 3.95f;
            data[0, 3, 0] = 22; data[0, 3, 1] = 4.20f; data[0, 3, 2] = 4.52f; data[0, 3, 3] = 4.80f; data[0, 3, 4] = 5.00f; data[0, 3, 5] = 4.08f;

            data[1, 0, 0] = 25; data[1, 0, 1] = 25; data[1, 0, 2] = 30; data[1, 0, 3] = 35; data[1, 0, 4] = 40; data[1, 0, 5] = 46;
            data[1, 1, 0] = 16; data[1, 1, 1] = 3.96f; data[1, 1, 2] = 4.26f; data[1, 1, 3] = 4.53f; data[1, 1, 4] = 4.71f; data[1, 1, 5] = 3.85f;
            data[1, 2, 0] = 19; data[1, 2, 1] = 4.13f; data[1, 2, 2] = 4.44f; data[1, 2, 3] = 4.72f; data[1, 2, 4] = 4.91f; data[1, 2, 5] = 4.01f;
            data[1, 3, 0] = 22; data[1, 3, 1] = 4.27f; data[1, 3, 2] = 4.59f; data[1, 3, 3] = 4.88f; data[1, 3, 4] = 5.08f; data[1, 3, 5] = 4.15f;

            data[2, 0, 0] = 27; data[2, 0, 1] = 25; data[2, 0, 2] = 30; data[2, 0, 3] = 35; data[2, 0, 4] = 40; data[2, 0, 5] = 46;
            data[2, 1, 0] = 16; data[2, 1, 1] = 4.03f; data[2, 1, 2] = 4.33f; data[2, 1, 3] = 4.60f; data[2, 1, 4] = 4.79f; data[2, 1, 5] = 3.91f;
            data[2, 2, 0] = 19; data[2, 2, 1] = 4.20f; data[2, 2, 2] = 4.51f; data[2, 2, 3] = 4.80f; data[2, 2, 4] = 4.99f; data[2, 2, 5] = 4.08f;
            data[2, 3, 0] = 22; data[2, 3, 1] = 4.35f; data[2, 3, 2] = 4.67f; data[2, 3, 3] = 4.97f; data[2, 3, 4] = 5.16f; data[2, 3, 5] = 4.22f;

            data[3, 0, 0] = 29; data[3, 0, 1] = 25; data[3, 0, 2] = 30; data[3, 0, 3] = 35; data[3, 0, 4] = 40; data[3, 0, 5] = 46;
            data[3, 1, 0] = 16; data[3, 1, 1] = 4.04f; data[3, 1, 2] = 4.34f; data[3, 1, 3] = 4.61f; data[3, 1, 4] = 4.80f; data[3, 1, 5] = 3.92f;
            data[3, 2, 0] = 19; data[3, 2, 1] = 4.21f; data[3, 2, 2] = 4.52f; data[3, 2, 3] = 4.81f; data[3, 2, 4] = 5.00f; data[3, 2, 5] = 4.09f;
            data[3, 3, 0] = 22; data[3, 3, 1] = 4.36f; data[3, 3, 2] = 4.68f; data[3, 3, 3] = 4.98f; data[3, 3, 4] = 5.18f; data[3, 3, 5] = 4.23f;

            data[4, 0, 0] = 32; data[4, 0, 1] = 25; data[4, 0, 2] = 30; data[4, 0, 3] = 35; data[4, 0, 4] = 40; data[4, 0, 5] = 46;
            data[4, 1, 0] = 16; data[4, 1, 1] = 4.05f; data[4, 1, 2] = 4.35f; data[4, 1, 3] = 4.62f; data[4, 1, 4] = 4.81f; data[4, 1, 5] = 3.93f;
            data[4, 2, 0] = 19; data[4, 2, 1] = 4.22f; data[4, 2, 2] = 4.53f; data[4, 2, 3] = 4.82f; data[4, 2, 4] = 5.02f; data[4, 2, 5] = 4.10f;
            data[4, 3, 0] = 22; data[4, 3, 1] = 4.37f; data[4, 3, 2] = 4.69f; data[4, 3, 3] = 4.99f; data[4, 3, 4] = 5.19f; data[4, 3, 5] = 4.24f;

            #pragma warning restore
            // Assigning the filled grid completes the table.
            Data = data;
        }
    }

}
