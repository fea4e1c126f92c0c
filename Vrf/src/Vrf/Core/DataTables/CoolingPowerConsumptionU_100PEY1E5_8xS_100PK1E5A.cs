/*
 * Builds a 5 by 4 by 6 grid of nullable floats and stores it, with a source note, in TableBase's
 * Data and Comment. Each sheet keeps its key in [s,0,0], its column keys in row 0, its row keys in
 * column 0 and its values in rows 1 to 3, columns 1 to 5. Every cell is written, and each of the
 * 120 entries equals the entry at the same position in the
 * CoolingPowerConsumptionU_100PEY1E5_8xS_100PF1E5 grid, so the two tables answer any lookup alike.
 */
namespace Vrf.Core.DataTables
{
    #region Usings
    
    #endregion
    
    internal class CoolingPowerConsumptionU_100PEY1E5_8xS_100PK1E5A: TableBase
    {
        /// <summary>
        /// The grid is rebuilt in full each time the constructor runs; instances do not share it.
        /// </summary>
        public CoolingPowerConsumptionU_100PEY1E5_8xS_100PK1E5A()
        {
            base.Comment="FROM FILE SM830211-05_captables.pdf";
            // A new float?[,,] starts with every element null; the assignments below fill all of
            // them.
            float?[,,] data = new float?[5, 4, 6];
            
            // The sheet keys go 23, 25, 27, 29, 32 over the five sheets; they are stored in the
            // grid itself and not in a separate axis array.
            data[0, 0, 0] = 23f;
            // Columns 1 to 5 of row 0 hold the column keys 25, 30, 35, 40, 43, the same in each
            // sheet.
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 43f;
            // Row keys sit in column 0, so the values of a row start at column 1.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 3.37f;
            data[0, 1, 2] = 3.63f;
            data[0, 1, 3] = 3.9f;
            data[0, 1, 4] = 3.7f;
            data[0, 1, 5] = 1.39f;
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 3.52f;
            data[0, 2, 2] = 3.79f;
            data[0, 2, 3] = 4.06f;
            data[0, 2, 4] = 3.86f;
            data[0, 2, 5] = 1.45f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 3.64f;
            data[0, 3, 2] = 3.92f;
            data[0, 3, 3] = 4.2f;
            data[0, 3, 4] = 3.99f;
            data[0, 3, 5] = 1.5f;
            // Sheet 1 repeats the layout of sheet 0; for example, its value at row key 16 and
            // column key 25 is 3.43, against 3.37 in sheet 0.
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 43f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 3.43f;
            data[1, 1, 2] = 3.7f;
            data[1, 1, 3] = 3.96f;
            data[1, 1, 4] = 3.76f;
            data[1, 1, 5] = 1.41f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 3.58f;
            data[1, 2, 2] = 3.85f;
            data[1, 2, 3] = 4.13f;
            data[1, 2, 4] = 3.93f;
            data[1, 2, 5] = 1.47f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 3.7f;
            data[1, 3, 2] = 3.99f;
            data[1, 3, 3] = 4.27f;
            data[1, 3, 4] = 4.06f;
            data[1, 3, 5] = 1.53f;
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 43f;
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 3.49f;
            data[2, 1, 2] = 3.76f;
            data[2, 1, 3] = 4.03f;
            data[2, 1, 4] = 3.83f;
            data[2, 1, 5] = 1.44f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 3.64f;
            data[2, 2, 2] = 3.92f;
            data[2, 2, 3] = 4.2f;
            data[2, 2, 4] = 3.99f;
            data[2, 2, 5] = 1.5f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 3.76f;
            data[2, 3, 2] = 4.05f;
            data[2, 3, 3] = 4.35f;
            data[2, 3, 4] = 4.13f;
            data[2, 3, 5] = 1.55f;
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 43f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 3.5f;
            data[3, 1, 2] = 3.77f;
            data[3, 1, 3] = 4.04f;
            data[3, 1, 4] = 3.84f;
            data[3, 1, 5] = 1.44f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 3.65f;
            data[3, 2, 2] = 3.93f;
            data[3, 2, 3] = 4.21f;
            data[3, 2, 4] = 4f;
            data[3, 2, 5] = 1.5f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 3.77f;
            data[3, 3, 2] = 4.06f;
            data[3, 3, 3] = 4.36f;
            data[3, 3, 4] = 4.14f;
            data[3, 3, 5] = 1.56f;
            // This is the last sheet; sheet index 4 is the highest the array allows.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 43f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 3.5f;
            data[4, 1, 2] = 3.78f;
            data[4, 1, 3] = 4.05f;
            data[4, 1, 4] = 3.84f;
            data[4, 1, 5] = 1.44f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 3.65f;
            data[4, 2, 2] = 3.94f;
            data[4, 2, 3] = 4.22f;
            data[4, 2, 4] = 4.01f;
            data[4, 2, 5] = 1.51f;
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 3.78f;
            data[4, 3, 2] = 4.07f;
            data[4, 3, 3] = 4.37f;
            data[4, 3, 4] = 4.15f;
            data[4, 3, 5] = 1.56f;
            
            // This assignment comes only after all the cells are written, so the base class gets a
            // complete grid.
            base.Data=data;
        }
    }
}
