/*
 * Stores a constant 5×4×6 grid of nullable floats in the inherited Data member and sets Comment to
 * its source. The grid has the same shape, keys and headers as
 * CoolingPowerConsumptionU_71PEY1E5xCZ_280PAH1; only the body values differ, and each is slightly
 * higher here. Row 0 and column 0 of every slice carry axis values, and rows 1–3 × columns 1–5
 * carry the body. Every cell is filled.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_71PEY1E5xS_36PF1E5x2 : TableBase
    {
        public CoolingPowerConsumptionU_71PEY1E5xS_36PF1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The local shadows the inherited Data member, so the region below fills only this
            // array. The member stays untouched until the final assignment.
            float?[,,] Data = new float?[5, 4, 6];
            #region Fill the table in
            // The corner cell [s,0,0] is the slice key (23, 25, 27, 29 and 32 across slices 0 to
            // 4). The rest of row 0 lists the column headers 25 through 43, identical in every
            // slice.
            Data[0, 0, 0] = 23;
            Data[0, 0, 1] = 25;
            Data[0, 0, 2] = 30;
            Data[0, 0, 3] = 35;
            Data[0, 0, 4] = 40;
            Data[0, 0, 5] = 43;
            // Column 0 of rows 1 to 3 holds the row headers 16, 19 and 22. For example,
            // Data[0,2,3] = 3.29 pairs row 19 with column 35, against 3.23 in the other table.
            Data[0, 1, 0] = 16;
            Data[0, 1, 1] = 2.65f;
            Data[0, 1, 2] = 2.91f;
            Data[0, 1, 3] = 3.16f;
            Data[0, 1, 4] = 2.78f;
            Data[0, 1, 5] = 2.53f;
            Data[0, 2, 0] = 19;
            Data[0, 2, 1] = 2.76f;
            Data[0, 2, 2] = 3.03f;
            Data[0, 2, 3] = 3.29f;
            Data[0, 2, 4] = 2.89f;
            Data[0, 2, 5] = 2.64f;
            Data[0, 3, 0] = 22;
            Data[0, 3, 1] = 2.87f;
            Data[0, 3, 2] = 3.15f;
            Data[0, 3, 3] = 3.42f;
            Data[0, 3, 4] = 3.01f;
            Data[0, 3, 5] = 2.74f;
            // From here on, each slice copies slice 0 apart from its key. A corrected body value
            // has to be entered in all five slices for the slices to stay identical.
            Data[1, 0, 0] = 25;
            Data[1, 0, 1] = 25;
            Data[1, 0, 2] = 30;
            Data[1, 0, 3] = 35;
            Data[1, 0, 4] = 40;
            Data[1, 0, 5] = 43;
            Data[1, 1, 0] = 16;
            Data[1, 1, 1] = 2.65f;
            Data[1, 1, 2] = 2.91f;
            Data[1, 1, 3] = 3.16f;
            Data[1, 1, 4] = 2.78f;
            Data[1, 1, 5] = 2.53f;
            Data[1, 2, 0] = 19;
            Data[1, 2, 1] = 2.76f;
            Data[1, 2, 2] = 3.03f;
            Data[1, 2, 3] = 3.29f;
            Data[1, 2, 4] = 2.89f;
            Data[1, 2, 5] = 2.64f;
            Data[1, 3, 0] = 22;
            Data[1, 3, 1] = 2.87f;
            Data[1, 3, 2] = 3.15f;
            Data[1, 3, 3] = 3.42f;
            Data[1, 3, 4] = 3.01f;
            Data[1, 3, 5] = 2.74f;
            Data[2, 0, 0] = 27;
            Data[2, 0, 1] = 25;
            Data[2, 0, 2] = 30;
            Data[2, 0, 3] = 35;
            Data[2, 0, 4] = 40;
            Data[2, 0, 5] = 43;
            Data[2, 1, 0] = 16;
            Data[2, 1, 1] = 2.65f;
            Data[2, 1, 2] = 2.91f;
            Data[2, 1, 3] = 3.16f;
            Data[2, 1, 4] = 2.78f;
            Data[2, 1, 5] = 2.53f;
            Data[2, 2, 0] = 19;
            Data[2, 2, 1] = 2.76f;
            Data[2, 2, 2] = 3.03f;
            Data[2, 2, 3] = 3.29f;
            Data[2, 2, 4] = 2.89f;
            Data[2, 2, 5] = 2.64f;
            Data[2, 3, 0] = 22;
            Data[2, 3, 1] = 2.87f;
            Data[2, 3, 2] = 3.15f;
            Data[2, 3, 3] = 3.42f;
            Data[2, 3, 4] = 3.01f;
            Data[2, 3, 5] = 2.74f;
            Data[3, 0, 0] = 29;
            Data[3, 0, 1] = 25;
            Data[3, 0, 2] = 30;
            Data[3, 0, 3] = 35;
            Data[3, 0, 4] = 40;
            Data[3, 0, 5] = 43;
            Data[3, 1, 0] = 16;
            Data[3, 1, 1] = 2.65f;
            Data[3, 1, 2] = 2.91f;
            Data[3, 1, 3] = 3.16f;
            Data[3, 1, 4] = 2.78f;
            Data[3, 1, 5] = 2.53f;
            Data[3, 2, 0] = 19;
            Data[3, 2, 1] = 2.76f;
            Data[3, 2, 2] = 3.03f;
            Data[3, 2, 3] = 3.29f;
            Data[3, 2, 4] = 2.89f;
            Data[3, 2, 5] = 2.64f;
            Data[3, 3, 0] = 22;
            Data[3, 3, 1] = 2.87f;
            Data[3, 3, 2] = 3.15f;
            Data[3, 3, 3] = 3.42f;
            Data[3, 3, 4] = 3.01f;
            Data[3, 3, 5] = 2.74f;
            Data[4, 0, 0] = 32;
            Data[4, 0, 1] = 25;
            Data[4, 0, 2] = 30;
            Data[4, 0, 3] = 35;
            Data[4, 0, 4] = 40;
            Data[4, 0, 5] = 43;
            Data[4, 1, 0] = 16;
            Data[4, 1, 1] = 2.65f;
            Data[4, 1, 2] = 2.91f;
            Data[4, 1, 3] = 3.16f;
            Data[4, 1, 4] = 2.78f;
            Data[4, 1, 5] = 2.53f;
            Data[4, 2, 0] = 19;
            Data[4, 2, 1] = 2.76f;
            Data[4, 2, 2] = 3.03f;
            Data[4, 2, 3] = 3.29f;
            Data[4, 2, 4] = 2.89f;
            Data[4, 2, 5] = 2.64f;
            Data[4, 3, 0] = 22;
            Data[4, 3, 1] = 2.87f;
            Data[4, 3, 2] = 3.15f;
            Data[4, 3, 3] = 3.42f;
            Data[4, 3, 4] = 3.01f;
            Data[4, 3, 5] = 2.74f;
            #endregion

            // The explicit this. is what moves the filled local into the inherited member, which
            // the constructor otherwise never assigns.
            this.Data = Data;
        }
    }
}
