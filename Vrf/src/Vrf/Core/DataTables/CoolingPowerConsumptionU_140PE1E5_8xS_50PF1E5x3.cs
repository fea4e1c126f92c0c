/*
 * Builds a fixed lookup table as a [5, 4, 6] nullable float array and passes it to TableBase by
 * setting Comment and Data. Each of the five slices is a small grid: row 0 carries the column
 * headers, column 0 carries the row headers, and cell [s,0,0] carries the slice key. All 120 cells
 * get a value, so none stays null. Every entry matches, position for position, the table built in
 * CoolingPowerConsumptionU_140PE1E5_8xS_140PU1E5, so an edit made to one of the two does not reach
 * the other.
 */
namespace Vrf.Core.DataTables {
    /// <summary>
    /// Its only behaviour is the constructor, which sets the inherited Comment and Data properties.
    /// </summary>
    internal class CoolingPowerConsumptionU_140PE1E5_8xS_50PF1E5x3 : TableBase {
        public CoolingPowerConsumptionU_140PE1E5_8xS_50PF1E5x3() {
            // The Comment string only names a source document; it is not parsed here.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The index order is [slice, row, column]: five slices, four rows and six columns.
            float?[, ,] data = new float?[5, 4, 6];
            // Slice keys in [s,0,0] run 23, 25, 27, 29, 32 for s = 0 to 4.
            data[0, 0, 0] = 23;
            // The same five column headers, 25 to 46, are written into row 0 of every slice.
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Row headers 16, 19 and 22 sit in column 0 of rows 1 to 3 of every slice.
            data[0, 1, 0] = 16;
            // Example lookup: data[0,1,1] = 4.87 is at slice key 23, row header 16 and column
            // header 25.
            data[0, 1, 1] = 4.87f;
            data[0, 1, 2] = 5.23f;
            data[0, 1, 3] = 5.56f;
            data[0, 1, 4] = 5.79f;
            data[0, 1, 5] = 4.73f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 5.08f;
            data[0, 2, 2] = 5.46f;
            data[0, 2, 3] = 5.8f;
            data[0, 2, 4] = 6.04f;
            data[0, 2, 5] = 4.93f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 5.25f;
            data[0, 3, 2] = 5.64f;
            data[0, 3, 3] = 6;
            data[0, 3, 4] = 6.25f;
            data[0, 3, 5] = 5.1f;
            // Slice 1 starts here with key 25 and the same row and column headers.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 4.95f;
            data[1, 1, 2] = 5.32f;
            data[1, 1, 3] = 5.66f;
            data[1, 1, 4] = 5.88f;
            data[1, 1, 5] = 4.81f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 5.16f;
            data[1, 2, 2] = 5.55f;
            data[1, 2, 3] = 5.9f;
            data[1, 2, 4] = 6.14f;
            data[1, 2, 5] = 5.02f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 5.34f;
            data[1, 3, 2] = 5.74f;
            data[1, 3, 3] = 6.11f;
            data[1, 3, 4] = 6.35f;
            data[1, 3, 5] = 5.19f;
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 5.03f;
            data[2, 1, 2] = 5.41f;
            data[2, 1, 3] = 5.75f;
            data[2, 1, 4] = 5.98f;
            data[2, 1, 5] = 4.89f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 5.25f;
            data[2, 2, 2] = 5.64f;
            data[2, 2, 3] = 6;
            data[2, 2, 4] = 6.24f;
            data[2, 2, 5] = 5.1f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 5.43f;
            data[2, 3, 2] = 5.83f;
            data[2, 3, 3] = 6.21f;
            data[2, 3, 4] = 6.46f;
            data[2, 3, 5] = 5.28f;
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 5.05f;
            data[3, 1, 2] = 5.42f;
            data[3, 1, 3] = 5.77f;
            data[3, 1, 4] = 6;
            data[3, 1, 5] = 4.9f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 5.26f;
            data[3, 2, 2] = 5.65f;
            data[3, 2, 3] = 6.01f;
            data[3, 2, 4] = 6.26f;
            data[3, 2, 5] = 5.11f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 5.44f;
            data[3, 3, 2] = 5.85f;
            data[3, 3, 3] = 6.22f;
            data[3, 3, 4] = 6.47f;
            data[3, 3, 5] = 5.29f;
            // Slice 4, with key 32, fills the last index of the first dimension.
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 5.06f;
            data[4, 1, 2] = 5.43f;
            data[4, 1, 3] = 5.78f;
            data[4, 1, 4] = 6.01f;
            data[4, 1, 5] = 4.91f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 5.28f;
            data[4, 2, 2] = 5.67f;
            data[4, 2, 3] = 6.03f;
            data[4, 2, 4] = 6.27f;
            data[4, 2, 5] = 5.13f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 5.46f;
            data[4, 3, 2] = 5.86f;
            data[4, 3, 3] = 6.24f;
            data[4, 3, 4] = 6.49f;
            data[4, 3, 5] = 5.3f;
            // Data is set only after the whole array has been filled.
            Data = data;
        }
    }
}
