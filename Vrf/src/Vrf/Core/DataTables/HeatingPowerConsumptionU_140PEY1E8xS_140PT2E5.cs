/*
 * Fills a fixed 1×4×6 grid of nullable floats with literal numbers and stores it in the inherited
 * Data member, after setting the inherited Comment to a source label.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingPowerConsumptionU_140PEY1E8xS_140PT2E5 : TableBase
    {
        public HeatingPowerConsumptionU_140PEY1E8xS_140PT2E5()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            float?[,,] temp = new float?[1, 4, 6];
            // Row 0 is a header: column 0 holds 0 and columns 1 to 5 hold the ascending keys -5,
            // 0, 6, 10 and 15.
            temp[0, 0, 0] = 0.0f; temp[0, 0, 1] = -5.0f; temp[0, 0, 2] = 0.0f; temp[0, 0, 3] = 6.0f; temp[0, 0, 4] = 10.0f; temp[0, 0, 5] = 15.0f;
            temp[0, 1, 0] = 16.0f; temp[0, 1, 1] = 5.53f; temp[0, 1, 2] = 5.44f; temp[0, 1, 3] = 4.92f; temp[0, 1, 4] = 4.34f; temp[0, 1, 5] = 3.67f;
            temp[0, 2, 0] = 20.0f; temp[0, 2, 1] = 5.85f; temp[0, 2, 2] = 5.75f; temp[0, 2, 3] = 5.21f; temp[0, 2, 4] = 4.59f; temp[0, 2, 5] = 3.88f;
            temp[0, 3, 0] = 24.0f; temp[0, 3, 1] = 5.94f; temp[0, 3, 2] = 5.85f; temp[0, 3, 3] = 5.29f; temp[0, 3, 4] = 4.66f; temp[0, 3, 5] = 3.94f;
            Data = temp;
        }
    }
}
