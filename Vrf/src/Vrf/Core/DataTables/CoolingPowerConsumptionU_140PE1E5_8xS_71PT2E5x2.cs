/*
 * Supplies one fixed three-dimensional table of nullable floats to TableBase by filling the
 * inherited Comment and Data members in the constructor, so each instance carries its values as
 * soon as it is created.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_140PE1E5_8xS_71PT2E5x2 : TableBase
    {
        /// <summary>
        /// The constructor takes no arguments and only assigns, so every instance holds identical
        /// values.
        /// </summary>
        public CoolingPowerConsumptionU_140PE1E5_8xS_71PT2E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The array is 5 blocks × 4 rows × 6 columns. In each block, row 0 holds a block key
            // in column 0 (23, 25, 27, 29, 32), followed by the shared column headers 25 to 46.
            // Rows 1 to 3 start with a row key of 16, 19 or 22, followed by five values. For
            // example, Data[0,1,1] = 4.58 sits under row key 16 and column header 25 in block 23.
            Data = new float?[,,]
            {
                {
                    {  23f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,4.58f,4.93f,5.24f,5.45f,4.45f},
                    {  19f,4.78f,5.14f,5.47f,5.68f,4.65f},
                    {  22f,4.95f,5.32f,5.65f,5.88f,4.81f}
                },
                {
                    {  25f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,4.66f,5.01f,5.33f,5.54f,4.53f},
                    {  19f,4.86f,5.22f,5.56f,5.78f,4.72f},
                    {  22f,5.03f, 5.4f,5.75f,5.98f,4.89f}
                },
                {
                    {  27f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,4.74f,5.09f,5.42f,5.63f,4.6f},
                    {  19f,4.94f,5.31f,5.65f,5.88f,4.8f},
                    {  22f,5.11f,5.49f,5.85f,6.08f,4.97f}
                },
                {
                    {  29f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,4.75f, 5.1f,5.43f,5.65f,4.62f},
                    {  19f,4.96f,5.32f,5.66f,5.89f,4.81f},
                    {  22f,5.13f,5.51f,5.86f,6.09f,4.98f}
                },
                {
                    {  32f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,4.76f,5.12f,5.44f,5.66f,4.63f},
                    {  19f,4.97f,5.34f,5.68f,5.91f,4.83f},
                    {  22f,5.14f,5.52f,5.87f,6.11f,4.99f}
                }
            };
        }
    }
}
