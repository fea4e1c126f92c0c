/*
 * Defines a one-page table of 11 rows and 2 columns, where column 0 is the key and column 1 the
 * ratio, and the constructor stores it into Data.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionRatio20KwPACi : TableBase
    {
        public CoolingPowerConsumptionRatio20KwPACi()
        {
			Comment = "from file BigPaci_capacity_v1.xls";

            float?[,,] data = new float?[1, 11, 2];

			// The 0,0 pair anchors the curve at the origin; the ratio reaches exactly 1 at key 20
			// and keeps rising above 1, up to 1.4 at key 24.
			data[0, 0, 0] = 0f;
			data[0, 0, 1] = 0f;
			data[0, 1, 0] = 6f;
			data[0, 1, 1] = 0.2f;
			data[0, 2, 0] = 8f;
			data[0, 2, 1] = 0.28f;
			data[0, 3, 0] = 10f;
			data[0, 3, 1] = 0.34f;
			data[0, 4, 0] = 12f;
			data[0, 4, 1] = 0.42f;
			data[0, 5, 0] = 14f;
			data[0, 5, 1] = 0.55f;
			data[0, 6, 0] = 16f;
			data[0, 6, 1] = 0.685f;
			data[0, 7, 0] = 18f;
			data[0, 7, 1] = 0.81f;
			data[0, 8, 0] = 20f;
			data[0, 8, 1] = 1f;
			data[0, 9, 0] = 22f;
			data[0, 9, 1] = 1.2f;
			data[0, 10, 0] = 24f;
			data[0, 10, 1] = 1.4f;

			Data = data;
		}
    }
}
