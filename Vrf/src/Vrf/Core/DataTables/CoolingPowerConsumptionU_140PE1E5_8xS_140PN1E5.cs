/*
 * Fills a constant 5×4×6 grid of nullable floats for the U_140PE1E5_8xS_140PN1E5 combination and
 * hands it to its TableBase base through Data, together with a source label on Comment. All work
 * happens in the constructor, which writes each slice in turn and assigns Data last. The layout
 * and header values match the U_140PE1E5_8xS_140PF1E5 table exactly: slice keys 23 to 32 at
 * [n,0,0], column headers 25 to 46 along row 0, and row headers 16, 19 and 22 down column 0. Only
 * the interior values differ.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Has no fields or methods besides the constructor, so an instance is ready to use as soon as
    /// it is constructed.
    /// </summary>
    internal class CoolingPowerConsumptionU_140PE1E5_8xS_140PN1E5 : TableBase
    {
        /// <summary>
        /// Cooling Power Consumption U-140PE1E5+8xS-140PN1E5
        /// </summary>
        public CoolingPowerConsumptionU_140PE1E5_8xS_140PN1E5()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // Index order is [slice, row, column]. Every one of the 120 cells receives a value, so
            // the nullable element type never yields null for this table.
            float?[,,] data = new float?[5, 4, 6];

            // Row 0 of slice 0 holds the key 23 first, then the shared column headers 25, 30, 35,
            // 40 and 46.
            data[0, 0, 0] = 23.0f;
            data[0, 0, 1] = 25.0f;
            data[0, 0, 2] = 30.0f;
            data[0, 0, 3] = 35.0f;
            data[0, 0, 4] = 40.0f;
            data[0, 0, 5] = 46.0f;

            // A data row holds its row header, 16, then one value for each column header; column
            // 30, for example, gives 5.4.
            data[0, 1, 0] = 16.0f;
            data[0, 1, 1] = 5.03f;
            data[0, 1, 2] = 5.4f;
            data[0, 1, 3] = 5.75f;
            data[0, 1, 4] = 5.98f;
            // As in every row here, the column-46 value (4.89) falls below the column-40 value
            // (5.98).
            data[0, 1, 5] = 4.89f;

            data[0, 2, 0] = 19.0f;
            data[0, 2, 1] = 5.25f;
            data[0, 2, 2] = 5.64f;
            data[0, 2, 3] = 6f;
            data[0, 2, 4] = 6.24f;
            data[0, 2, 5] = 5.1f;

            data[0, 3, 0] = 22.0f;
            data[0, 3, 1] = 5.43f;
            data[0, 3, 2] = 5.83f;
            data[0, 3, 3] = 6.21f;
            data[0, 3, 4] = 6.45f;
            data[0, 3, 5] = 5.27f;

            data[1, 0, 0] = 25.0f;
            data[1, 0, 1] = 25.0f;
            data[1, 0, 2] = 30.0f;
            data[1, 0, 3] = 35.0f;
            data[1, 0, 4] = 40.0f;
            data[1, 0, 5] = 46.0f;

            data[1, 1, 0] = 16.0f;
            data[1, 1, 1] = 5.12f;
            data[1, 1, 2] = 5.5f;
            data[1, 1, 3] = 5.85f;
            data[1, 1, 4] = 6.08f;
            data[1, 1, 5] = 4.97f;

            data[1, 2, 0] = 19.0f;
            data[1, 2, 1] = 5.34f;
            data[1, 2, 2] = 5.73f;
            data[1, 2, 3] = 6.1f;
            data[1, 2, 4] = 6.34f;
            data[1, 2, 5] = 5.18f;

            data[1, 3, 0] = 22.0f;
            data[1, 3, 1] = 5.52f;
            data[1, 3, 2] = 5.93f;
            data[1, 3, 3] = 6.31f;
            data[1, 3, 4] = 6.56f;
            data[1, 3, 5] = 5.36f;

            // Slice key 27. Within this slice the values grow down the rows; column 25, for
            // example, reads 5.2, 5.43 and 5.61 for rows 16, 19 and 22.
            data[2, 0, 0] = 27.0f;
            data[2, 0, 1] = 25.0f;
            data[2, 0, 2] = 30.0f;
            data[2, 0, 3] = 35.0f;
            data[2, 0, 4] = 40.0f;
            data[2, 0, 5] = 46.0f;

            data[2, 1, 0] = 16.0f;
            data[2, 1, 1] = 5.2f;
            data[2, 1, 2] = 5.59f;
            data[2, 1, 3] = 5.94f;
            data[2, 1, 4] = 6.18f;
            data[2, 1, 5] = 5.05f;

            data[2, 2, 0] = 19.0f;
            data[2, 2, 1] = 5.43f;
            data[2, 2, 2] = 5.83f;
            data[2, 2, 3] = 6.2f;
            data[2, 2, 4] = 6.45f;
            data[2, 2, 5] = 5.27f;

            data[2, 3, 0] = 22.0f;
            data[2, 3, 1] = 5.61f;
            data[2, 3, 2] = 6.03f;
            data[2, 3, 3] = 6.41f;
            data[2, 3, 4] = 6.67f;
            data[2, 3, 5] = 5.45f;

            data[3, 0, 0] = 29.0f;
            data[3, 0, 1] = 25.0f;
            data[3, 0, 2] = 30.0f;
            data[3, 0, 3] = 35.0f;
            data[3, 0, 4] = 40.0f;
            data[3, 0, 5] = 46.0f;

            data[3, 1, 0] = 16.0f;
            data[3, 1, 1] = 5.21f;
            data[3, 1, 2] = 5.6f;
            data[3, 1, 3] = 5.96f;
            data[3, 1, 4] = 6.2f;
            data[3, 1, 5] = 5.06f;

            data[3, 2, 0] = 19.0f;
            data[3, 2, 1] = 5.44f;
            data[3, 2, 2] = 5.84f;
            data[3, 2, 3] = 6.22f;
            data[3, 2, 4] = 6.46f;
            data[3, 2, 5] = 5.28f;

            data[3, 3, 0] = 22.0f;
            data[3, 3, 1] = 5.63f;
            data[3, 3, 2] = 6.04f;
            data[3, 3, 3] = 6.43f;
            data[3, 3, 4] = 6.69f;
            data[3, 3, 5] = 5.47f;

            // This is the final slice, with key 32. Reading [4,3,4] gives row 22, column 40 and
            // the largest value in the table, 6.7.
            data[4, 0, 0] = 32.0f;
            data[4, 0, 1] = 25.0f;
            data[4, 0, 2] = 30.0f;
            data[4, 0, 3] = 35.0f;
            data[4, 0, 4] = 40.0f;
            data[4, 0, 5] = 46.0f;

            data[4, 1, 0] = 16.0f;
            data[4, 1, 1] = 5.23f;
            data[4, 1, 2] = 5.61f;
            data[4, 1, 3] = 5.97f;
            data[4, 1, 4] = 6.21f;
            data[4, 1, 5] = 5.08f;

            data[4, 2, 0] = 19.0f;
            data[4, 2, 1] = 5.45f;
            data[4, 2, 2] = 5.86f;
            data[4, 2, 3] = 6.23f;
            data[4, 2, 4] = 6.48f;
            data[4, 2, 5] = 5.3f;

            data[4, 3, 0] = 22.0f;
            data[4, 3, 1] = 5.64f;
            data[4, 3, 2] = 6.06f;
            data[4, 3, 3] = 6.45f;
            data[4, 3, 4] = 6.7f;
            data[4, 3, 5] = 5.48f;

            // Because the array is handed over only after all 120 writes, this constructor never
            // exposes a partly filled table through Data.
            this.Data = data;
        }
    }
}
