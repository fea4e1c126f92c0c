/*
 * Defines a one-page table of 15 key and ratio pairs in columns 0 and 1, built in the constructor
 * and assigned to Data. After 0 the keys run from 4 to 30 in steps of 2.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionRatio25KwPACi : TableBase
    {
        public CoolingPowerConsumptionRatio25KwPACi()
        {
			Comment = "from file BigPaci_capacity_v1.xls";

            float?[,,] data = new float?[1, 15, 2];

			// The table starts at 0,0, and the ratio crosses 1 between key 24 (0.93) and key 26
			// (1.08), ending at 1.38 for key 30.
			data[0, 0, 0] = 0f;
			data[0, 0, 1] = 0f;
			data[0, 1, 0] = 4f;
			data[0, 1, 1] = 0.12f;
			data[0, 2, 0] = 6f;
			data[0, 2, 1] = 0.17f;
			data[0, 3, 0] = 8f;
			data[0, 3, 1] = 0.2f;
			data[0, 4, 0] = 10f;
			data[0, 4, 1] = 0.26f;
			data[0, 5, 0] = 12f;
			data[0, 5, 1] = 0.32f;
			data[0, 6, 0] = 14f;
			data[0, 6, 1] = 0.4f;
			data[0, 7, 0] = 16f;
			data[0, 7, 1] = 0.49f;
			data[0, 8, 0] = 18f;
			data[0, 8, 1] = 0.58f;
			data[0, 9, 0] = 20f;
			data[0, 9, 1] = 0.67f;
			data[0, 10, 0] = 22f;
			data[0, 10, 1] = 0.8f;
			data[0, 11, 0] = 24f;
			data[0, 11, 1] = 0.93f;
			data[0, 12, 0] = 26f;
			data[0, 12, 1] = 1.08f;
			data[0, 13, 0] = 28f;
			data[0, 13, 1] = 1.23f;
			data[0, 14, 0] = 30f;
			data[0, 14, 1] = 1.38f;

			Data = data;
		}
    }
}
