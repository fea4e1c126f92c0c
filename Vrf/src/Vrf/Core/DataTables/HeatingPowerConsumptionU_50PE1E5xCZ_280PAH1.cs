/*
 * Fills a 1×4×6 nullable-float grid with literals and stores it in Data, using the same layout as
 * the other tables but with smaller values.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingPowerConsumptionU_50PE1E5xCZ_280PAH1 : TableBase
    {
        public HeatingPowerConsumptionU_50PE1E5xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            float?[,,] temp = new float?[1, 4, 6];
            temp[0, 0, 0] = 0.0f; temp[0, 0, 1] = -5.0f; temp[0, 0, 2] = 0.0f; temp[0, 0, 3] = 6.0f; temp[0, 0, 4] = 10.0f; temp[0, 0, 5] = 15.0f;
            // Unlike the 140PEY1E8 tables, values here rise from header -5 up to 10 and then drop
            // at 15, as in 1.96, 2.02, 2.39, 2.87, 2.75.
            temp[0, 1, 0] = 16.0f; temp[0, 1, 1] = 1.96f; temp[0, 1, 2] = 2.02f; temp[0, 1, 3] = 2.39f; temp[0, 1, 4] = 2.87f; temp[0, 1, 5] = 2.75f;
            temp[0, 2, 0] = 20.0f; temp[0, 2, 1] = 2.07f; temp[0, 2, 2] = 2.12f; temp[0, 2, 3] = 2.52f; temp[0, 2, 4] = 3.02f; temp[0, 2, 5] = 2.89f;
            temp[0, 3, 0] = 24.0f; temp[0, 3, 1] = 2.13f; temp[0, 3, 2] = 2.19f; temp[0, 3, 3] = 2.6f; temp[0, 3, 4] = 3.11f; temp[0, 3, 5] = 2.98f;
            Data = temp;
        }
    }
}
