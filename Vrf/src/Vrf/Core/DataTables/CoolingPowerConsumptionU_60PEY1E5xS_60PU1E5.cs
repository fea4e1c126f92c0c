/*
 * Builds one fixed three-dimensional table of nullable floats in the constructor and stores it,
 * with a source note, in the inherited TableBase members. Its numbers match the
 * U_60PEY1E5xS_60PT2E5 table cell for cell, but each class owns its own literal, so editing one
 * leaves the other unchanged.
 */
namespace Vrf.Core.DataTables
{

    internal class CoolingPowerConsumptionU_60PEY1E5xS_60PU1E5 : TableBase
    {
        public CoolingPowerConsumptionU_60PEY1E5xS_60PU1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The shape is 5 blocks × 4 rows × 6 columns, and only the first cell of each block's
            // first row changes between blocks (23 to 32). Rows 2 to 4 and the rest of row 1 are
            // identical in every block, and no entry is null.
            float?[,,] tbl =
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 43f },
                    { 16f, 2.02f, 2.21f, 2.4f, 2.11f, 1.92f },
                    { 19f, 2.1f, 2.3f, 2.5f, 2.2f, 2f },
                    { 22f, 2.18f, 2.39f, 2.6f, 2.29f, 2.08f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 43f },
                    { 16f, 2.02f, 2.21f, 2.4f, 2.11f, 1.92f },
                    { 19f, 2.1f, 2.3f, 2.5f, 2.2f, 2f },
                    { 22f, 2.18f, 2.39f, 2.6f, 2.29f, 2.08f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 43f },
                    { 16f, 2.02f, 2.21f, 2.4f, 2.11f, 1.92f },
                    { 19f, 2.1f, 2.3f, 2.5f, 2.2f, 2f },
                    { 22f, 2.18f, 2.39f, 2.6f, 2.29f, 2.08f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 43f },
                    { 16f, 2.02f, 2.21f, 2.4f, 2.11f, 1.92f },
                    { 19f, 2.1f, 2.3f, 2.5f, 2.2f, 2f },
                    { 22f, 2.18f, 2.39f, 2.6f, 2.29f, 2.08f }
                },

                {
                    { 32f, 25f, 30f, 35f, 40f, 43f },
                    { 16f, 2.02f, 2.21f, 2.4f, 2.11f, 1.92f },
                    { 19f, 2.1f, 2.3f, 2.5f, 2.2f, 2f },
                    { 22f, 2.18f, 2.39f, 2.6f, 2.29f, 2.08f }
                }
            };

            // Data is set only here, once per instance, after Comment.
            Data = tbl;
        }
    }
}
