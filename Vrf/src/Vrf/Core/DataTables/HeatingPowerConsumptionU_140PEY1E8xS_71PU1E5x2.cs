/*
 * Assigns a hand-filled 1×4×6 grid of nullable floats to Data, where row 0 holds the column keys
 * and rows 1 to 3 hold keyed values.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingPowerConsumptionU_140PEY1E8xS_71PU1E5x2 : TableBase
    {
        public HeatingPowerConsumptionU_140PEY1E8xS_71PU1E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            float?[,,] temp = new float?[1, 4, 6];
            temp[0, 0, 0] = 0.0f; temp[0, 0, 1] = -5.0f; temp[0, 0, 2] = 0.0f; temp[0, 0, 3] = 6.0f; temp[0, 0, 4] = 10.0f; temp[0, 0, 5] = 15.0f;
            temp[0, 1, 0] = 16.0f; temp[0, 1, 1] = 5.52f; temp[0, 1, 2] = 5.43f; temp[0, 1, 3] = 4.91f; temp[0, 1, 4] = 4.33f; temp[0, 1, 5] = 3.66f;
            temp[0, 2, 0] = 20.0f; temp[0, 2, 1] = 5.84f; temp[0, 2, 2] = 5.74f; temp[0, 2, 3] = 5.2f; temp[0, 2, 4] = 4.58f; temp[0, 2, 5] = 3.87f;
            // The last row, key 24, holds the highest value in each column, and across it the
            // values fall from 5.93 at header -5 to 3.94 at 15.
            temp[0, 3, 0] = 24.0f; temp[0, 3, 1] = 5.93f; temp[0, 3, 2] = 5.84f; temp[0, 3, 3] = 5.28f; temp[0, 3, 4] = 4.65f; temp[0, 3, 5] = 3.94f;
            Data = temp;
        }
    }
}
