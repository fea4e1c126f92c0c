/*
 * Builds one fixed lookup table: the constructor fills a float? grid of 5 blocks, 4 rows and 6
 * columns, then hands it and a source note to TableBase through Comment and Data.
 */
#region CoolingPowerConsumptionU_100PE1E5_8xS_100PK1E5A

namespace Vrf.Core.DataTables
{
    #region Using Directives

    #endregion

    internal class CoolingPowerConsumptionU_100PE1E5_8xS_100PK1E5A : TableBase
    {
        public CoolingPowerConsumptionU_100PE1E5_8xS_100PK1E5A()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // In each block, row 0 holds the Ta key in column 0 and the To axis 25, 30, 35, 40, 46
            // in columns 1 to 5. Rows 1 to 3 start with a key of 16, 19 or 22 and then hold the
            // cells. For example, data[0,1,4] is 3.57 at Ta 23, row key 16 and To 40.
            float?[,,] data =
            {
                /* Ta */
                {
                    /* To */
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3f, 3.23f, 3.43f, 3.57f, 2.92f},
                    { 19f, 3.13f, 3.36f, 3.58f, 3.72f, 3.04f},
                    { 22f, 3.24f, 3.48f, 3.7f, 3.85f, 3.15f}
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.05f, 3.28f, 3.49f, 3.63f, 2.97f},
                    { 19f, 3.18f, 3.42f, 3.64f, 3.79f, 3.09f},
                    { 22f, 3.29f, 3.54f, 3.77f, 3.92f, 3.2f}
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.1f, 3.33f, 3.55f, 3.69f, 3.02f},
                    { 19f, 3.24f, 3.48f, 3.7f, 3.85f, 3.15f},
                    { 22f, 3.35f, 3.6f, 3.83f, 3.98f, 3.25f}
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.11f, 3.34f, 3.56f, 3.7f, 3.02f},
                    { 19f, 3.25f, 3.49f, 3.71f, 3.86f, 3.15f},
                    { 22f, 3.36f, 3.61f, 3.84f, 3.99f, 3.26f}
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.12f, 3.35f, 3.56f, 3.71f, 3.03f},
                    { 19f, 3.25f, 3.5f, 3.72f, 3.87f, 3.16f},
                    { 22f, 3.37f, 3.62f, 3.85f, 4f, 3.27f}
                }
            };
            // Keys and cells share one array, so a reader must skip row 0 and column 0 of each
            // block to reach values; no entry is null despite the nullable type.
            Data = data;
        }
    }
}
#endregion
