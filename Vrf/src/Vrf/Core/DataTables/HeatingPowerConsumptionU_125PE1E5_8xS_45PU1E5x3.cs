/*
 * Creates a TableBase whose grid is fixed in the constructor, with the same values as the first
 * table in this set.
 */
namespace Vrf.Core.DataTables
{
    class HeatingPowerConsumptionU_125PE1E5_8xS_45PU1E5x3 : TableBase
    {
        public HeatingPowerConsumptionU_125PE1E5_8xS_45PU1E5x3() : base()
        {
            this.Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // Row 0 and column 0 both ascend: -5 to 15 across, and 16 to 24 down.
            float?[,,] data = new float?[1,4,6] {
                {
                    { 0f, -5f, 0f, 6f, 10f, 15f },
                    { 16f, 5.52f, 5.43f, 4.91f, 4.33f, 3.66f },
                    { 20f, 5.84f, 5.74f, 5.2f, 4.58f, 3.87f },
                    { 24f, 5.93f, 5.84f, 5.28f, 4.65f, 3.94f },
                } };

            Data = data;
        }
    }
}
