/*
 * Builds one fixed lookup grid as a 5×4×6 array of nullable floats and hands it to the inherited
 * Data member, with a note of its source in Comment. The first index picks one of five slices.
 * Within a slice, row 0 and column 0 hold axis values, and the 3×5 block at rows 1–3, columns 1–5
 * holds the body. All 120 cells are assigned, so no entry stays null, and nothing is computed at
 * run time.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_71PEY1E5xCZ_280PAH1 : TableBase
    {
        public CoolingPowerConsumptionU_71PEY1E5xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // This local array has the same name as the inherited Data member, so every write in
            // the region below goes to the local until it is copied over at the end.
            float?[,,] Data = new float?[5, 4, 6];
            #region Fill the table in
            // Cell [s,0,0] holds each slice's own key: 23, 25, 27, 29 and 32 for slices 0 to 4.
            // Cells [s,0,1..5] hold the column headers 25, 30, 35, 40 and 43.
            Data[0, 0, 0] = 23;
            Data[0, 0, 1] = 25;
            Data[0, 0, 2] = 30;
            Data[0, 0, 3] = 35;
            Data[0, 0, 4] = 40;
            Data[0, 0, 5] = 43;
            // Each body row starts with its row header in column 0: 16, 19 and 22 for rows 1 to 3.
            // For example, Data[0,2,3] = 3.23 is where row 19 meets column 35 in the slice keyed
            // 23.
            Data[0, 1, 0] = 16;
            Data[0, 1, 1] = 2.6f;
            Data[0, 1, 2] = 2.85f;
            Data[0, 1, 3] = 3.1f;
            Data[0, 1, 4] = 2.73f;
            Data[0, 1, 5] = 2.49f;
            Data[0, 2, 0] = 19;
            Data[0, 2, 1] = 2.71f;
            Data[0, 2, 2] = 2.97f;
            Data[0, 2, 3] = 3.23f;
            Data[0, 2, 4] = 2.84f;
            Data[0, 2, 5] = 2.59f;
            Data[0, 3, 0] = 22;
            Data[0, 3, 1] = 2.82f;
            Data[0, 3, 2] = 3.09f;
            Data[0, 3, 3] = 3.36f;
            Data[0, 3, 4] = 2.95f;
            Data[0, 3, 5] = 2.69f;
            // Slices 1 to 4 repeat slice 0's headers and body exactly, and only the key at [s,0,0]
            // differs. Changing a body value therefore means changing the same cell in all five
            // slices to keep them alike.
            Data[1, 0, 0] = 25;
            Data[1, 0, 1] = 25;
            Data[1, 0, 2] = 30;
            Data[1, 0, 3] = 35;
            Data[1, 0, 4] = 40;
            Data[1, 0, 5] = 43;
            Data[1, 1, 0] = 16;
            Data[1, 1, 1] = 2.6f;
            Data[1, 1, 2] = 2.85f;
            Data[1, 1, 3] = 3.1f;
            Data[1, 1, 4] = 2.73f;
            Data[1, 1, 5] = 2.49f;
            Data[1, 2, 0] = 19;
            Data[1, 2, 1] = 2.71f;
            Data[1, 2, 2] = 2.97f;
            Data[1, 2, 3] = 3.23f;
            Data[1, 2, 4] = 2.84f;
            Data[1, 2, 5] = 2.59f;
            Data[1, 3, 0] = 22;
            Data[1, 3, 1] = 2.82f;
            Data[1, 3, 2] = 3.09f;
            Data[1, 3, 3] = 3.36f;
            Data[1, 3, 4] = 2.95f;
            Data[1, 3, 5] = 2.69f;
            Data[2, 0, 0] = 27;
            Data[2, 0, 1] = 25;
            Data[2, 0, 2] = 30;
            Data[2, 0, 3] = 35;
            Data[2, 0, 4] = 40;
            Data[2, 0, 5] = 43;
            Data[2, 1, 0] = 16;
            Data[2, 1, 1] = 2.6f;
            Data[2, 1, 2] = 2.85f;
            Data[2, 1, 3] = 3.1f;
            Data[2, 1, 4] = 2.73f;
            Data[2, 1, 5] = 2.49f;
            Data[2, 2, 0] = 19;
            Data[2, 2, 1] = 2.71f;
            Data[2, 2, 2] = 2.97f;
            Data[2, 2, 3] = 3.23f;
            Data[2, 2, 4] = 2.84f;
            Data[2, 2, 5] = 2.59f;
            Data[2, 3, 0] = 22;
            Data[2, 3, 1] = 2.82f;
            Data[2, 3, 2] = 3.09f;
            Data[2, 3, 3] = 3.36f;
            Data[2, 3, 4] = 2.95f;
            Data[2, 3, 5] = 2.69f;
            Data[3, 0, 0] = 29;
            Data[3, 0, 1] = 25;
            Data[3, 0, 2] = 30;
            Data[3, 0, 3] = 35;
            Data[3, 0, 4] = 40;
            Data[3, 0, 5] = 43;
            Data[3, 1, 0] = 16;
            Data[3, 1, 1] = 2.6f;
            Data[3, 1, 2] = 2.85f;
            Data[3, 1, 3] = 3.1f;
            Data[3, 1, 4] = 2.73f;
            Data[3, 1, 5] = 2.49f;
            Data[3, 2, 0] = 19;
            Data[3, 2, 1] = 2.71f;
            Data[3, 2, 2] = 2.97f;
            Data[3, 2, 3] = 3.23f;
            Data[3, 2, 4] = 2.84f;
            Data[3, 2, 5] = 2.59f;
            Data[3, 3, 0] = 22;
            Data[3, 3, 1] = 2.82f;
            Data[3, 3, 2] = 3.09f;
            Data[3, 3, 3] = 3.36f;
            Data[3, 3, 4] = 2.95f;
            Data[3, 3, 5] = 2.69f;
            Data[4, 0, 0] = 32;
            Data[4, 0, 1] = 25;
            Data[4, 0, 2] = 30;
            Data[4, 0, 3] = 35;
            Data[4, 0, 4] = 40;
            Data[4, 0, 5] = 43;
            Data[4, 1, 0] = 16;
            Data[4, 1, 1] = 2.6f;
            Data[4, 1, 2] = 2.85f;
            Data[4, 1, 3] = 3.1f;
            Data[4, 1, 4] = 2.73f;
            Data[4, 1, 5] = 2.49f;
            Data[4, 2, 0] = 19;
            Data[4, 2, 1] = 2.71f;
            Data[4, 2, 2] = 2.97f;
            Data[4, 2, 3] = 3.23f;
            Data[4, 2, 4] = 2.84f;
            Data[4, 2, 5] = 2.59f;
            Data[4, 3, 0] = 22;
            Data[4, 3, 1] = 2.82f;
            Data[4, 3, 2] = 3.09f;
            Data[4, 3, 3] = 3.36f;
            Data[4, 3, 4] = 2.95f;
            Data[4, 3, 5] = 2.69f;
            #endregion

            // Without the this. qualifier, the name would resolve to the local array, and the
            // inherited member would never receive the table.
            this.Data = Data;
        }
    }
}
