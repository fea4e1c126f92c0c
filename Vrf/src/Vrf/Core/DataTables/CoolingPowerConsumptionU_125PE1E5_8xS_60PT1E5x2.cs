namespace Vrf.Core.DataTables
{
// Total Nominal Cooling Capacity 125kw
// Outdoor Units in Line 8x
// Outdoor Units Capacity 60 Mixed

// 5 blocks, each a header row (block temperature, then outdoor temperatures 25, 30, 35, 40, 46)
// followed by 3 rows for indoor temperatures 16, 19, 22


	class CoolingPowerConsumptionU_125PE1E5_8xS_60PT1E5x2 : TableBase
	{
			/// <summary>
			/// Fills the table base with fixed cooling power values for this configuration; nothing
			/// is computed, so edits must keep the block layout.
			/// </summary>
			public CoolingPowerConsumptionU_125PE1E5_8xS_60PT1E5x2()
			{
				Comment = "FROM FILE SM830211-05_captables.pdf";

				// Dimensions are blocks, rows, columns: row 0 holds the block temperature then
				// outdoor temperatures, column 0 holds indoor temperatures. Example: array[1,2,3]
				// is 4.52 at block 25, indoor 19, outdoor 35.
				float?[,,] array = new float?[5,4,6]
				{
					// 23 deg C

						{ {23,25,30,35,40,46 },
						  {16,3.73f,4.01f,4.27f,4.44f,3.63f },
						  {19,3.89f,4.18f,4.45f,4.63f,3.78f },
						  {22,4.03f,4.33f,4.60f,4.79f,3.91f } },

					// 25 deg C

						{ {25,25,30,35,40,46 },
						  {16,3.80f,4.08f,4.34f,4.51f,3.69f },
						  {19,3.96f,4.25f,4.52f,4.71f,3.85f },
						  {22,4.10f,4.40f,4.68f,4.87f,3.98f } },

					// 27 deg C

						{ {27,25,30,35,40,46 },
						  {16,3.86f,4.15f,4.41f,4.59f,3.75f },
						  {19,4.03f,4.32f,4.60f,4.78f,3.91f },
						  {22,4.16f,4.47f,4.76f,4.95f,4.05f } },

					// 29 deg C

						{ {29,25,30,35,40,46 },
						  {16,3.87f,4.16f,4.42f,4.60f,3.76f },
						  {19,4.03f,4.33f,4.61f,4.80f,3.92f },
						  {22,4.17f,4.48f,4.77f,4.96f,4.06f } },

					// 32 deg C

						{ {32,25,30,35,40,46 },
						  {16,3.88f,4.17f,4.43f,4.61f,3.77f },
						  {19,4.04f,4.35f,4.62f,4.81f,3.93f },
						  {22,4.18f,4.50f,4.78f,4.97f,4.07f } }
				};
				Data = array;
			}
	}
}
