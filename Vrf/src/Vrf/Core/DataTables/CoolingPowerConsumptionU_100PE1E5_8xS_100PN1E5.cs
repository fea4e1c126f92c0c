/*
 * Builds one fixed lookup table the same way: the constructor fills a float? grid of 5 blocks, 4
 * rows and 6 columns, with keys in each block's first row and column, then sets Comment and Data
 * on TableBase.
 */
#region CoolingPowerConsumptionU_100PE1E5_8xS_100PN1E5

namespace Vrf.Core.DataTables
{
    #region Using Directives

    #endregion

    internal class CoolingPowerConsumptionU_100PE1E5_8xS_100PN1E5 : TableBase
    {
        public CoolingPowerConsumptionU_100PE1E5_8xS_100PN1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The Ta keys 23, 25, 27, 29 and 32 are unevenly spaced, and each block repeats the
            // same To axis in row 0. For example, data[4,3,4] is 4.11 at Ta 32, row key 22 and To
            // 40.
            float?[,,] data =
            {
                /* Ta */
                {
                    /* To */
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.08f, 3.31f, 3.52f, 3.67f, 3f},
                    { 19f, 3.22f, 3.46f, 3.68f, 3.82f, 3.12f},
                    { 22f, 3.33f, 3.57f, 3.8f, 3.96f, 3.23f}
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.14f, 3.37f, 3.58f, 3.73f, 3.05f},
                    { 19f, 3.27f, 3.51f, 3.74f, 3.89f, 3.18f},
                    { 22f, 3.38f, 3.64f, 3.87f, 4.02f, 3.29f}
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.19f, 3.42f, 3.64f, 3.79f, 3.1f},
                    { 19f, 3.33f, 3.57f, 3.8f, 3.95f, 3.23f},
                    { 22f, 3.44f, 3.7f, 3.93f, 4.09f, 3.34f}
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.2f, 3.43f, 3.65f, 3.8f, 3.1f},
                    { 19f, 3.33f, 3.58f, 3.81f, 3.96f, 3.24f},
                    { 22f, 3.45f, 3.7f, 3.94f, 4.1f, 3.35f}
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.2f, 3.44f, 3.66f, 3.81f, 3.11f},
                    { 19f, 3.34f, 3.59f, 3.82f, 3.97f, 3.25f},
                    { 22f, 3.46f, 3.71f, 3.95f, 4.11f, 3.36f}
                }
            };
            // Any change to the grid's shape must keep 6 columns per row, because C# rejects
            // jagged rows in a rectangular array literal.
            Data = data;
        }
    }
}
#endregion
