/*
 * Fills a 5×4×6 grid of nullable floats in the constructor and stores it, with a source label, in
 * the Data and Comment members taken from TableBase. Each outer slice is a small table: a key in
 * cell [s,0,0], five column headers along row 0, three row headers down column 0, and readings in
 * the remaining fifteen cells. All values are literals with no calculation, and each of the 120
 * cells is assigned once.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_125PE1E5_8xS_36PY1E5x4 : TableBase
    {
        /// <summary>
        /// A new array is built on every construction, so instances do not share grid storage.
        /// </summary>
        public CoolingPowerConsumptionU_125PE1E5_8xS_36PY1E5x4()
        {
            // This label is plain text. The constructor stores it and does not read it again.
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // Shape [slice, row, column]: row 0 and column 0 of each slice are header positions,
            // so readings occupy rows 1 to 3 and columns 1 to 5.
            this.Data = new float?[5, 4, 6];
 
            // Slice keys rise 23, 25, 27, 29, 32 across slices 0 to 4, and each key is stored in
            // that slice's corner cell.
            this.Data[0,0,0] = 23f;
            // Column headers 25, 30, 35, 40, 46 are written identically into every slice, so the
            // column index means the same thing in all five slices.
            this.Data[0,0,1] = 25f;
            this.Data[0,0,2] = 30f;
            this.Data[0,0,3] = 35f;
            this.Data[0,0,4] = 40f;
            this.Data[0,0,5] = 46f;
            // Row headers 16, 19 and 22 lead rows 1, 2 and 3 of every slice.
            this.Data[0,1,0] = 16f;
            this.Data[0,1,1] = 3.73f;
            this.Data[0,1,2] = 4.01f;
            this.Data[0,1,3] = 4.27f;
            this.Data[0,1,4] = 4.44f;
            this.Data[0,1,5] = 3.63f;
            this.Data[0,2,0] = 19f;
            this.Data[0,2,1] = 3.89f;
            this.Data[0,2,2] = 4.18f;
            this.Data[0,2,3] = 4.45f;
            this.Data[0,2,4] = 4.63f;
            this.Data[0,2,5] = 3.78f;
            this.Data[0,3,0] = 22f;
            // Worked example: key 23, row header 22 and column header 25 map to slice 0, row 3,
            // column 1, which holds 4.03.
            this.Data[0,3,1] = 4.03f;
            this.Data[0,3,2] = 4.33f;
            this.Data[0,3,3] = 4.6f;
            this.Data[0,3,4] = 4.79f;
            this.Data[0,3,5] = 3.91f;
            this.Data[1,0,0] = 25f;
            this.Data[1,0,1] = 25f;
            this.Data[1,0,2] = 30f;
            this.Data[1,0,3] = 35f;
            this.Data[1,0,4] = 40f;
            this.Data[1,0,5] = 46f;
            this.Data[1,1,0] = 16f;
            this.Data[1,1,1] = 3.8f;
            this.Data[1,1,2] = 4.08f;
            this.Data[1,1,3] = 4.34f;
            this.Data[1,1,4] = 4.51f;
            this.Data[1,1,5] = 3.69f;
            this.Data[1,2,0] = 19f;
            this.Data[1,2,1] = 3.96f;
            this.Data[1,2,2] = 4.25f;
            this.Data[1,2,3] = 4.52f;
            this.Data[1,2,4] = 4.71f;
            this.Data[1,2,5] = 3.85f;
            this.Data[1,3,0] = 22f;
            this.Data[1,3,1] = 4.1f;
            this.Data[1,3,2] = 4.4f;
            this.Data[1,3,3] = 4.68f;
            this.Data[1,3,4] = 4.87f;
            this.Data[1,3,5] = 3.98f;
            this.Data[2,0,0] = 27f;
            this.Data[2,0,1] = 25f;
            this.Data[2,0,2] = 30f;
            this.Data[2,0,3] = 35f;
            this.Data[2,0,4] = 40f;
            this.Data[2,0,5] = 46f;
            this.Data[2,1,0] = 16f;
            this.Data[2,1,1] = 3.86f;
            this.Data[2,1,2] = 4.15f;
            this.Data[2,1,3] = 4.41f;
            this.Data[2,1,4] = 4.59f;
            this.Data[2,1,5] = 3.75f;
            this.Data[2,2,0] = 19f;
            this.Data[2,2,1] = 4.03f;
            this.Data[2,2,2] = 4.32f;
            this.Data[2,2,3] = 4.6f;
            this.Data[2,2,4] = 4.78f;
            this.Data[2,2,5] = 3.91f;
            this.Data[2,3,0] = 22f;
            this.Data[2,3,1] = 4.16f;
            this.Data[2,3,2] = 4.47f;
            this.Data[2,3,3] = 4.76f;
            this.Data[2,3,4] = 4.95f;
            this.Data[2,3,5] = 4.05f;
            this.Data[3,0,0] = 29f;
            this.Data[3,0,1] = 25f;
            this.Data[3,0,2] = 30f;
            this.Data[3,0,3] = 35f;
            this.Data[3,0,4] = 40f;
            this.Data[3,0,5] = 46f;
            this.Data[3,1,0] = 16f;
            this.Data[3,1,1] = 3.87f;
            this.Data[3,1,2] = 4.16f;
            this.Data[3,1,3] = 4.42f;
            // Worked example: key 29 is slice 3, row header 16 is row 1 and column header 40 is
            // column 4, so the cell read is [3,1,4], which holds 4.6.
            this.Data[3,1,4] = 4.6f;
            this.Data[3,1,5] = 3.76f;
            this.Data[3,2,0] = 19f;
            this.Data[3,2,1] = 4.03f;
            this.Data[3,2,2] = 4.33f;
            this.Data[3,2,3] = 4.61f;
            this.Data[3,2,4] = 4.8f;
            this.Data[3,2,5] = 3.92f;
            this.Data[3,3,0] = 22f;
            this.Data[3,3,1] = 4.17f;
            this.Data[3,3,2] = 4.48f;
            this.Data[3,3,3] = 4.77f;
            this.Data[3,3,4] = 4.96f;
            this.Data[3,3,5] = 4.06f;
            this.Data[4,0,0] = 32f;
            this.Data[4,0,1] = 25f;
            this.Data[4,0,2] = 30f;
            this.Data[4,0,3] = 35f;
            this.Data[4,0,4] = 40f;
            this.Data[4,0,5] = 46f;
            this.Data[4,1,0] = 16f;
            this.Data[4,1,1] = 3.88f;
            this.Data[4,1,2] = 4.17f;
            this.Data[4,1,3] = 4.43f;
            this.Data[4,1,4] = 4.61f;
            // Under column header 46, each reading is below the one under 40 in the same row, here
            // 3.77 against 4.61.
            this.Data[4,1,5] = 3.77f;
            this.Data[4,2,0] = 19f;
            this.Data[4,2,1] = 4.04f;
            this.Data[4,2,2] = 4.35f;
            this.Data[4,2,3] = 4.62f;
            this.Data[4,2,4] = 4.81f;
            this.Data[4,2,5] = 3.93f;
            this.Data[4,3,0] = 22f;
            this.Data[4,3,1] = 4.18f;
            this.Data[4,3,2] = 4.5f;
            this.Data[4,3,3] = 4.78f;
            this.Data[4,3,4] = 4.97f;
            // With this cell the grid is complete, and no element of Data is left null.
            this.Data[4,3,5] = 4.07f;
        }
    }
}
