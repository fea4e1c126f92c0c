namespace Vrf.Core.DataTables
{
// Total Nominal Cooling Capacity 125kw
// Outdoor Units in Line 8x
// Outdoor Units Capacity 60 Mixed

// 5 blocks, each a header row (block temperature, then outdoor temperatures 25, 30, 35, 40, 46)
// followed by 3 rows for indoor temperatures 16, 19, 22


	class CoolingPowerConsumptionU_125PE1E5_8xS_60PT2E5x2 : TableBase
	{
			/// <summary>
			/// Same layout as the PT1 table, with every value slightly higher, so lookups must pick
			/// the right class for the configuration.
			/// </summary>
			public CoolingPowerConsumptionU_125PE1E5_8xS_60PT2E5x2()
			{
				Comment = "FROM FILE SM830211-05_captables.pdf";

				// Indices are block, row, column; row 0 and column 0 are temperature keys, not
				// data. Example: array[2,3,4] is 5.23 at block 27, indoor 22, outdoor 40.
				float?[,,] array = new float?[5,4,6]
				{
					// 23 deg C

						{ {23,25,30,35,40,46 },
						  {16,3.94f,4.24f,4.51f,4.69f,3.83f },
						  {19,4.11f,4.42f,4.70f,4.89f,4.00f },
						  {22,4.26f,4.57f,4.86f,5.06f,4.13f } },

					// 25 deg C

						{ {25,25,30,35,40,46 },
						  {16,4.01f,4.31f,4.58f,4.77f,3.90f },
						  {19,4.18f,4.49f,4.78f,4.97f,4.06f },
						  {22,4.33f,4.65f,4.95f,5.14f,4.20f } },

					// 27 deg C

						{ {27,25,30,35,40,46 },
						  {16,4.08f,4.38f,4.66f,4.85f,3.96f },
						  {19,4.25f,4.57f,4.86f,5.05f,4.13f },
						  {22,4.40f,4.73f,5.03f,5.23f,4.27f } },

					// 29 deg C

						{ {29,25,30,35,40,46 },
						  {16,4.09f,4.39f,4.67f,4.86f,3.97f },
						  {19,4.26f,4.58f,4.87f,5.07f,4.14f },
						  {22,4.41f,4.74f,5.04f,5.24f,4.28f } },

					// 32 deg C

						{ {32,25,30,35,40,46 },
						  {16,4.10f,4.40f,4.68f,4.87f,3.98f },
						  {19,4.27f,4.59f,4.88f,5.08f,4.15f },
						  {22,4.42f,4.75f,5.05f,5.25f,4.29f } }

				};
				Data = array;
			}
	}
}
