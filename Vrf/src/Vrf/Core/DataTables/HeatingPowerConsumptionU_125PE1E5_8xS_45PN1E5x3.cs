/*
 * Fills a TableBase with a fixed 1x4x6 grid. Its inner values run about 4% above most of the other
 * tables here, for example 5.73 against 5.52.
 */
namespace Vrf.Core.DataTables
{
    class HeatingPowerConsumptionU_125PE1E5_8xS_45PN1E5x3 : TableBase
    {
        public HeatingPowerConsumptionU_125PE1E5_8xS_45PN1E5x3() : base()
        {
            this.Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // For the row led by 24 and the column headed 15, the value is [0,3,5] = 4.09, the
            // smallest entry in that row.
            float?[,,] data = new float?[1,4,6] {
                {
                    { 0f, -5f, 0f, 6f, 10f, 15f },
                    { 16f, 5.73f, 5.64f, 5.1f, 4.49f, 3.8f },
                    { 20f, 6.06f, 5.96f, 5.4f, 4.75f, 4.02f },
                    { 24f, 6.16f, 6.06f, 5.49f, 4.83f, 4.09f },
                } };

            Data = data;
        }
    }
}
