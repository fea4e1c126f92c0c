/*
 * Gives TableBase a fixed grid whose inner cells mostly sit 0.01 above the first table's, for
 * example 5.53 against 5.52.
 */
namespace Vrf.Core.DataTables
{
    class HeatingPowerConsumptionU_125PE1E5_8xS_45PT2E5x3 : TableBase
    {
        public HeatingPowerConsumptionU_125PE1E5_8xS_45PT2E5x3() : base()
        {
            this.Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // The cell at [0,3,5] is 3.94, the one inner value in this table that is not raised by
            // 0.01.
            float?[,,] data = new float?[1,4,6] {
                {
                    { 0f, -5f, 0f, 6f, 10f, 15f },
                    { 16f, 5.53f, 5.44f, 4.92f, 4.34f, 3.67f },
                    { 20f, 5.85f, 5.75f, 5.21f, 4.59f, 3.88f },
                    { 24f, 5.94f, 5.85f, 5.29f, 4.66f, 3.94f },
                } };

            Data = data;
        }
    }
}
