/*
 * Fills a fixed three-dimensional grid of nullable floats with literals and passes it, with a
 * source note, to the inherited Comment and Data members. Each of the five slices starts with a
 * header row: its first cell is the slice key and its other five cells are column keys. Three rows
 * follow, each starting with a row key and carrying five values. All 120 cells are assigned, so
 * none stays null.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_60PK1E5x2 : TableBase
    {
        /// <summary>
        /// Each construction allocates and fills a new array, so no work or storage is shared
        /// between instances.
        /// </summary>
        public CoolingPowerConsumptionU_125PEY1E5_8xS_60PK1E5x2()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";

            // Bounds are slices by rows by columns. There are five slices keyed 23, 25, 27, 29 and
            // 32, one header row plus three rows keyed 16, 19 and 22, and a key column plus five
            // value columns. Adding entries means raising these bounds first, since writing past
            // them throws IndexOutOfRangeException.
            float?[, ,] data = new float?[5, 4, 6];

            // Column keys 25, 30, 35, 40 and 43 sit in cells 1 to 5 of this row and repeat
            // unchanged in every slice.
            data[0, 0, 0] = 23f;
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 43f;
            // Values line up with the header by column index. For example, in slice 0 the row
            // keyed 19 and the column keyed 35 meet at [0,2,3], which holds 4.84.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 4.02f;
            data[0, 1, 2] = 4.33f;
            data[0, 1, 3] = 4.64f;
            data[0, 1, 4] = 4.41f;
            data[0, 1, 5] = 1.66f;
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 4.19f;
            data[0, 2, 2] = 4.51f;
            data[0, 2, 3] = 4.84f;
            data[0, 2, 4] = 4.6f;
            data[0, 2, 5] = 1.73f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 4.33f;
            data[0, 3, 2] = 4.67f;
            data[0, 3, 3] = 5f;
            data[0, 3, 4] = 4.75f;
            data[0, 3, 5] = 1.79f;
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 43f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 4.08f;
            data[1, 1, 2] = 4.4f;
            data[1, 1, 3] = 4.72f;
            data[1, 1, 4] = 4.48f;
            data[1, 1, 5] = 1.68f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 4.26f;
            data[1, 2, 2] = 4.59f;
            data[1, 2, 3] = 4.92f;
            data[1, 2, 4] = 4.67f;
            data[1, 2, 5] = 1.76f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 4.41f;
            data[1, 3, 2] = 4.75f;
            data[1, 3, 3] = 5.09f;
            data[1, 3, 4] = 4.84f;
            data[1, 3, 5] = 1.82f;
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 43f;
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 4.15f;
            data[2, 1, 2] = 4.47f;
            data[2, 1, 3] = 4.79f;
            data[2, 1, 4] = 4.55f;
            data[2, 1, 5] = 1.71f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 4.33f;
            data[2, 2, 2] = 4.66f;
            data[2, 2, 3] = 5f;
            data[2, 2, 4] = 4.75f;
            data[2, 2, 5] = 1.79f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 4.48f;
            data[2, 3, 2] = 4.83f;
            data[2, 3, 3] = 5.17f;
            data[2, 3, 4] = 4.92f;
            data[2, 3, 5] = 1.85f;
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 43f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 4.16f;
            data[3, 1, 2] = 4.48f;
            data[3, 1, 3] = 4.81f;
            data[3, 1, 4] = 4.57f;
            data[3, 1, 5] = 1.72f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 4.34f;
            data[3, 2, 2] = 4.68f;
            data[3, 2, 3] = 5.01f;
            data[3, 2, 4] = 4.76f;
            data[3, 2, 5] = 1.79f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 4.49f;
            data[3, 3, 2] = 4.84f;
            data[3, 3, 3] = 5.19f;
            data[3, 3, 4] = 4.93f;
            data[3, 3, 5] = 1.85f;
            // Slice keys rise with the first index, from 23 to 32, as row keys rise with the
            // second and column keys with the third.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 43f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 4.17f;
            data[4, 1, 2] = 4.49f;
            data[4, 1, 3] = 4.82f;
            data[4, 1, 4] = 4.58f;
            data[4, 1, 5] = 1.72f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 4.35f;
            data[4, 2, 2] = 4.69f;
            data[4, 2, 3] = 5.02f;
            data[4, 2, 4] = 4.77f;
            data[4, 2, 5] = 1.79f;
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 4.5f;
            data[4, 3, 2] = 4.85f;
            data[4, 3, 3] = 5.2f;
            data[4, 3, 4] = 4.94f;
            data[4, 3, 5] = 1.86f;


            // The array goes to Data only after every cell is set, together with its key row and
            // key column.
            Data = data;
        }
    }
}
