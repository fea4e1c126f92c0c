/*
 * Sets a source label in Comment and a literal 1×4×6 grid in Data, with header row 0 and key rows
 * 16, 20 and 24.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingPowerConsumptionU_50PE1E5xS_50PF1E5 : TableBase
    {
        public HeatingPowerConsumptionU_50PE1E5xS_50PF1E5()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            float?[,,] temp = new float?[1, 4, 6];
            temp[0, 0, 0] = 0.0f; temp[0, 0, 1] = -5.0f; temp[0, 0, 2] = 0.0f; temp[0, 0, 3] = 6.0f; temp[0, 0, 4] = 10.0f; temp[0, 0, 5] = 15.0f;
            temp[0, 1, 0] = 16.0f; temp[0, 1, 1] = 1.87f; temp[0, 1, 2] = 1.92f; temp[0, 1, 3] = 2.28f; temp[0, 1, 4] = 2.73f; temp[0, 1, 5] = 2.62f;
            // Like the CZ_280PAH1 table, each row peaks at header 10, so for key 20 the values go
            // 1.97, 2.02, 2.4, 2.87, 2.75.
            temp[0, 2, 0] = 20.0f; temp[0, 2, 1] = 1.97f; temp[0, 2, 2] = 2.02f; temp[0, 2, 3] = 2.4f; temp[0, 2, 4] = 2.87f; temp[0, 2, 5] = 2.75f;
            temp[0, 3, 0] = 24.0f; temp[0, 3, 1] = 2.03f; temp[0, 3, 2] = 2.08f; temp[0, 3, 3] = 2.47f; temp[0, 3, 4] = 2.96f; temp[0, 3, 5] = 2.84f;
            Data = temp;
        }
    }
}
