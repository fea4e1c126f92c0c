/*
 * Builds the same slice, header and row layout as
 * CoolingPowerConsumptionU_125PEY1E5_8xS_60PK1E5x2, with identical slice, row and column keys but
 * its own body values. It assigns the grid and a source note to the inherited Data and Comment
 * members. All 120 cells of the 5 by 4 by 6 array receive literals, so no null entries remain.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_60PN1E5x2 : TableBase
    {
        /// <summary>
        /// All work happens here, once per instance, and each instance gets a freshly filled array.
        /// </summary>
        public CoolingPowerConsumptionU_125PEY1E5_8xS_60PN1E5x2()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";

            // The first index picks a slice by position. The second picks row 0 for keys or rows 1
            // to 3 for values, and the third picks column 0 for a key or columns 1 to 5 for
            // values. An index outside 5, 4 or 6 throws IndexOutOfRangeException.
            float?[, ,] data = new float?[5, 4, 6];

            // Cell [0,0,0] holds the slice key, 23 here, while cells [0,0,1] to [0,0,5] hold the
            // column keys that every slice repeats.
            data[0, 0, 0] = 23f;
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 43f;
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 4.18f;
            data[0, 1, 2] = 4.5f;
            data[0, 1, 3] = 4.82f;
            data[0, 1, 4] = 4.58f;
            data[0, 1, 5] = 1.72f;
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 4.36f;
            data[0, 2, 2] = 4.69f;
            data[0, 2, 3] = 5.03f;
            data[0, 2, 4] = 4.78f;
            data[0, 2, 5] = 1.8f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 4.51f;
            data[0, 3, 2] = 4.86f;
            data[0, 3, 3] = 5.2f;
            data[0, 3, 4] = 4.95f;
            data[0, 3, 5] = 1.86f;
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 43f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 4.25f;
            data[1, 1, 2] = 4.57f;
            data[1, 1, 3] = 4.9f;
            data[1, 1, 4] = 4.66f;
            data[1, 1, 5] = 1.75f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 4.43f;
            data[1, 2, 2] = 4.77f;
            data[1, 2, 3] = 5.12f;
            data[1, 2, 4] = 4.86f;
            data[1, 2, 5] = 1.83f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 4.58f;
            data[1, 3, 2] = 4.94f;
            data[1, 3, 3] = 5.29f;
            data[1, 3, 4] = 5.03f;
            data[1, 3, 5] = 1.89f;
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 43f;
            // Worked lookup: slice 2 has key 27, row 1 has row key 16, and header column 4 holds
            // 40, so those three keys resolve to [2,1,4], which holds 4.74.
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 4.32f;
            data[2, 1, 2] = 4.65f;
            data[2, 1, 3] = 4.99f;
            data[2, 1, 4] = 4.74f;
            data[2, 1, 5] = 1.78f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 4.5f;
            data[2, 2, 2] = 4.85f;
            data[2, 2, 3] = 5.2f;
            data[2, 2, 4] = 4.94f;
            data[2, 2, 5] = 1.86f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 4.66f;
            data[2, 3, 2] = 5.02f;
            data[2, 3, 3] = 5.38f;
            data[2, 3, 4] = 5.11f;
            data[2, 3, 5] = 1.92f;
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 43f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 4.33f;
            data[3, 1, 2] = 4.66f;
            data[3, 1, 3] = 5f;
            data[3, 1, 4] = 4.75f;
            data[3, 1, 5] = 1.78f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 4.51f;
            data[3, 2, 2] = 4.86f;
            data[3, 2, 3] = 5.21f;
            data[3, 2, 4] = 4.95f;
            data[3, 2, 5] = 1.86f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 4.67f;
            data[3, 3, 2] = 5.03f;
            data[3, 3, 3] = 5.39f;
            data[3, 3, 4] = 5.12f;
            data[3, 3, 5] = 1.93f;
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 43f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 4.34f;
            data[4, 1, 2] = 4.67f;
            data[4, 1, 3] = 5.01f;
            data[4, 1, 4] = 4.76f;
            data[4, 1, 5] = 1.79f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 4.52f;
            data[4, 2, 2] = 4.88f;
            data[4, 2, 3] = 5.23f;
            data[4, 2, 4] = 4.97f;
            data[4, 2, 5] = 1.87f;
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 4.68f;
            data[4, 3, 2] = 5.04f;
            data[4, 3, 3] = 5.41f;
            data[4, 3, 4] = 5.14f;
            data[4, 3, 5] = 1.93f;


            // The array is passed on whole, so a reader of Data can recover each value's slice,
            // row and column keys from the grid itself.
            Data = data;
        }
    }
}
