/*
 * Uses the same layout as the other table class: a 5×4×6 nullable-float grid set in the
 * constructor, with slab corners from 23 to 32. Here row 0 holds 25, 30, 35, 40 and 46, so the
 * last column sits at 46 instead of 43. The value block runs from 3.78 up to 5.19.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_125PE1E5_8xCZ_280PAH1 : TableBase
    {
        public CoolingPowerConsumptionU_125PE1E5_8xCZ_280PAH1()
        {
            // Same source note as the other table, kept only as text beside the data.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The array initializer omits new but builds the same d[slab, row, column] shape; for
            // example, d[2, 2, 3] is 4.8.
            float?[, ,] d = {
                {
                    {23f, 25f, 30f, 35f, 40f, 46f},
                    {16f, 3.9f, 4.18f, 4.45f, 4.63f, 3.78f},
                    {19f, 4.06f, 4.36f, 4.64f, 4.83f, 3.95f},
                    {22f, 4.2f, 4.52f, 4.8f, 5f, 4.08f}
                },
                {
                    {25f, 25f, 30f, 35f, 40f, 46f},
                    {16f, 3.96f, 4.26f, 4.53f, 4.71f, 3.85f},
                    {19f, 4.13f, 4.44f, 4.72f, 4.91f, 4.01f},
                    {22f, 4.27f, 4.59f, 4.88f, 5.08f, 4.15f}
                },
                {
                    {27f, 25f, 30f, 35f, 40f, 46f},
                    {16f, 4.03f, 4.33f, 4.6f, 4.79f, 3.91f},
                    {19f, 4.2f, 4.51f, 4.8f, 4.99f, 4.08f},
                    {22f, 4.35f, 4.67f, 4.97f, 5.16f, 4.22f}
                },
                {
                    {29f, 25f, 30f, 35f, 40f, 46f},
                    {16f, 4.04f, 4.34f, 4.61f, 4.8f, 3.92f},
                    {19f, 4.21f, 4.52f, 4.81f, 5f, 4.09f},
                    {22f, 4.36f, 4.68f, 4.98f, 5.18f, 4.23f}
                },
                {
                    {32f, 25f, 30f, 35f, 40f, 46f},
                    {16f, 4.05f, 4.35f, 4.62f, 4.81f, 3.93f},
                    {19f, 4.22f, 4.53f, 4.82f, 5.02f, 4.1f},
                    {22f, 4.37f, 4.69f, 4.99f, 5.19f, 4.24f}
                }
            };
            // Outside row 0 and column 0, the grid passed to the base holds 75 values, and none of
            // them is null.
            Data = d;
        }
    }
}
