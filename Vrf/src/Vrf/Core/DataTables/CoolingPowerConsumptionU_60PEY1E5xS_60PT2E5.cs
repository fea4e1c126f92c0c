/*
 * Builds one fixed three-dimensional table of nullable floats in the constructor and hands it,
 * with a source note, to the inherited TableBase members. Nothing is computed: each instance
 * carries the same literal values.
 */
namespace Vrf.Core.DataTables
{

    internal class CoolingPowerConsumptionU_60PEY1E5xS_60PT2E5 : TableBase
    {
        public CoolingPowerConsumptionU_60PEY1E5xS_60PT2E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The shape is 5 blocks × 4 rows × 6 columns. The blocks differ only in the first cell
            // of their first row (23, 25, 27, 29, 32). Every other cell repeats unchanged, so the
            // same row and column read from any block gives an equal value. No cell is null even
            // though the element type allows it.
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

            // Data is assigned once, after the whole array literal is built.
            Data = tbl;
        }
    }
}
