/*
 * Builds a fixed grid with the same 5 by 4 by 6 shape, and the same repeating row 0 and column 0
 * values, as CoolingPowerConsumptionU_125PEY1E5_8xS_125PT1E5. It then hands the grid, with a
 * source label, to the TableBase members Comment and Data. Only the 3 by 5 body cells of each
 * layer differ from that class. Each of the 120 cells is a literal written once in the
 * constructor, and Data is set after the last write.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_125PT2E5 : TableBase
    {
        public CoolingPowerConsumptionU_125PEY1E5_8xS_125PT2E5()
        {
            // Same source label string as the companion table; it is stored as is and not read
            // here.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Indexing reads as [layer, row, column]. The element type allows nulls, but every
            // cell is assigned below, so none stays null.
            float?[,,] data = new float?[5, 4, 6];

            // Row 0 repeats 25, 30, 35, 40, 43 in columns 1 to 5 of every layer, while [i,0,0]
            // steps 23, 25, 27, 29, 32 across layers 0 to 4.
            data[0, 0, 0] = 23f;
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 43f;

            // Body cells occupy rows 1 to 3 and columns 1 to 5. Against the companion table,
            // columns 1 to 4 are a little higher (4.02 there becomes 4.14 here at [0,1,1]), while
            // column 5 is nearly twice as large (1.66 there, 3.13 here).
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 4.14f;
            data[0, 1, 2] = 4.46f;
            data[0, 1, 3] = 4.79f;
            data[0, 1, 4] = 4.55f;
            data[0, 1, 5] = 3.13f;

            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 4.32f;
            data[0, 2, 2] = 4.66f;
            data[0, 2, 3] = 4.99f;
            data[0, 2, 4] = 4.74f;
            data[0, 2, 5] = 3.27f;

            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 4.47f;
            data[0, 3, 2] = 4.82f;
            data[0, 3, 3] = 5.16f;
            data[0, 3, 4] = 4.91f;
            data[0, 3, 5] = 3.38f;

            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 43f;

            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 4.21f;
            data[1, 1, 2] = 4.54f;
            data[1, 1, 3] = 4.87f;
            data[1, 1, 4] = 4.62f;
            data[1, 1, 5] = 3.19f;

            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 4.4f;
            data[1, 2, 2] = 4.74f;
            data[1, 2, 3] = 5.08f;
            data[1, 2, 4] = 4.82f;
            data[1, 2, 5] = 3.32f;

            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 4.55f;
            data[1, 3, 2] = 4.9f;
            data[1, 3, 3] = 5.25f;
            data[1, 3, 4] = 4.99f;
            data[1, 3, 5] = 3.44f;

            // Body values grow both down a layer and across layers. At row value 16 and column
            // value 25, layer 0 reads 4.14, 4.32 and 4.47 going down rows 1 to 3, and row 1 reads
            // 4.14, 4.21, 4.28, 4.29, 4.30 across layers 0 to 4.
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 43f;

            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 4.28f;
            data[2, 1, 2] = 4.62f;
            data[2, 1, 3] = 4.95f;
            data[2, 1, 4] = 4.7f;
            data[2, 1, 5] = 3.24f;

            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 4.47f;
            data[2, 2, 2] = 4.81f;
            data[2, 2, 3] = 5.16f;
            data[2, 2, 4] = 4.9f;
            data[2, 2, 5] = 3.38f;

            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 4.62f;
            data[2, 3, 2] = 4.98f;
            data[2, 3, 3] = 5.34f;
            data[2, 3, 4] = 5.07f;
            data[2, 3, 5] = 3.5f;

            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 43f;

            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 4.29f;
            data[3, 1, 2] = 4.63f;
            data[3, 1, 3] = 4.96f;
            data[3, 1, 4] = 4.71f;
            data[3, 1, 5] = 3.25f;

            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 4.48f;
            data[3, 2, 2] = 4.83f;
            data[3, 2, 3] = 5.17f;
            data[3, 2, 4] = 4.92f;
            data[3, 2, 5] = 3.39f;

            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 4.63f;
            data[3, 3, 2] = 4.99f;
            data[3, 3, 3] = 5.35f;
            data[3, 3, 4] = 5.09f;
            data[3, 3, 5] = 3.5f;

            // Last layer, index 4, with the largest [i,0,0] value, 32. Indices past 4, 3 or 5 fall
            // outside the array and throw IndexOutOfRangeException.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 43f;

            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 4.3f;
            data[4, 1, 2] = 4.64f;
            data[4, 1, 3] = 4.97f;
            data[4, 1, 4] = 4.72f;
            data[4, 1, 5] = 3.26f;

            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 4.49f;
            data[4, 2, 2] = 4.84f;
            data[4, 2, 3] = 5.19f;
            data[4, 2, 4] = 4.93f;
            data[4, 2, 5] = 3.4f;

            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 4.65f;
            data[4, 3, 2] = 5.01f;
            data[4, 3, 3] = 5.36f;
            data[4, 3, 4] = 5.1f;
            data[4, 3, 5] = 3.51f;


            // Assigned only once all cells are written, so Data never sees a partly filled grid.
            Data = data;

        }
    }
}
