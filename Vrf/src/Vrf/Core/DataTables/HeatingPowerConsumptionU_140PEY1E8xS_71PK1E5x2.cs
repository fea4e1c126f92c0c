/*
 * Stores a fixed 1×4×6 grid in Data using only layer 0 of the first dimension, with row 0 as the
 * header and rows 1 to 3 as keyed value rows.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingPowerConsumptionU_140PEY1E8xS_71PK1E5x2 : TableBase
    {
        public HeatingPowerConsumptionU_140PEY1E8xS_71PK1E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            float?[,,] temp = new float?[1, 4, 6];
            temp[0, 0, 0] = 0.0f; temp[0, 0, 1] = -5.0f; temp[0, 0, 2] = 0.0f; temp[0, 0, 3] = 6.0f; temp[0, 0, 4] = 10.0f; temp[0, 0, 5] = 15.0f;
            // At headers 6, 10 and 15 these values equal the 71PF1E5x2 table's, but at -5 and 0
            // they are lower, such as 5.04 against 5.52.
            temp[0, 1, 0] = 16.0f; temp[0, 1, 1] = 5.04f; temp[0, 1, 2] = 5.02f; temp[0, 1, 3] = 4.91f; temp[0, 1, 4] = 4.33f; temp[0, 1, 5] = 3.66f;
            temp[0, 2, 0] = 20.0f; temp[0, 2, 1] = 5.33f; temp[0, 2, 2] = 5.31f; temp[0, 2, 3] = 5.2f; temp[0, 2, 4] = 4.58f; temp[0, 2, 5] = 3.87f;
            temp[0, 3, 0] = 24.0f; temp[0, 3, 1] = 5.42f; temp[0, 3, 2] = 5.4f; temp[0, 3, 3] = 5.28f; temp[0, 3, 4] = 4.65f; temp[0, 3, 5] = 3.94f;
            Data = temp;
        }
    }
}
