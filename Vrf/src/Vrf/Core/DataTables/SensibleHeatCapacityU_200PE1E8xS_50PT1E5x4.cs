namespace Vrf.Core.DataTables
{
	/// <summary>
	/// This DT shows the approximate Sensible Heat Capacity at various temperatures in the CATalog
	/// </summary>

	internal class SensibleHeatCapacityU_200PE1E8xS_50PT1E5x4 : TableBase
	{
		/// <summary>
		/// This table has the same layout as the PN1E5x4 table, with 5 indoor dry-bulb slices of 4
		/// rows by 6 columns, but it lists a different indoor unit with slightly lower capacities.
		/// </summary>
		public SensibleHeatCapacityU_200PE1E8xS_50PT1E5x4()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";

			// At each wet-bulb row, capacity falls as outdoor temperature rises. For example, at
			// 23 dry-bulb and 16 wet-bulb it runs from 4.1 at 25 outdoor down to 3.2 at 46
			// outdoor.
			float?[,,] localData = new float?[5, 4, 6]
			{
				{
					// Idb = 23°CDB
					// 23, 25, 30, 35, 40, 46 for Odb
					// Odb for below rows
					{ 23.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 4.1 kW
					{ 16.0f, 4.100f, 4.000f, 3.800f, 3.700f, 3.200f },
					// 200P: 3.3 kW
					{ 19.0f, 3.300f, 3.100f, 2.900f, 2.800f, 2.300f },
					// 200P: 2.5 kW
					{ 22.0f, 2.500f, 2.300f, 2.100f, 2.000f, 1.600f }
				},
				{
					// Idb = 25°CDB
					// 25, 25, 30, 35, 40, 46 for Odb
					// Odb for below rows
					{ 25.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 4.6 kW
					{ 16.0f, 4.600f, 4.500f, 4.300f, 4.200f, 3.700f },
					// 200P: 3.8 kW
					{ 19.0f, 3.800f, 3.600f, 3.400f, 3.300f, 2.800f },
					// 200P: 3.0 kW
					{ 22.0f, 3.000f, 2.800f, 2.600f, 2.500f, 2.100f }
				},
				{
					// Idb = 27°CDB
					// 27, 25, 30, 35, 40, 46 for Odb
					{ 27.000f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 5.1 kW
					{ 16.000f, 5.100f, 5.000f, 4.800f, 4.700f, 3.900f },
					// 200P: 4.3 kW
					{ 19.000f, 4.300f, 4.100f, 3.900f, 3.900f, 3.300f },
					// 200P: 3.5 kW
					{ 22.000f, 3.500f, 3.300f, 3.100f, 3.000f, 2.500f }
				},
				{
					// Idb = 29°CDB
					// 29, 25, 30, 35, 40, 46 for Odb
					{ 29.000f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 5.7 kW
					{ 16.000f, 5.700f, 5.500f, 5.200f, 5.000f, 3.900f },
					// 200P: 4.8 kW
					{ 19.000f, 4.800f, 4.600f, 4.400f, 4.400f, 3.900f },
					// 200P: 4.0 kW
					{ 22.000f, 4.000f, 3.800f, 3.600f, 3.500f, 3.000f }
				},
				{
					// Idb = 32°CDB
					// 32, 25, 30, 35, 40, 46 for Odb
					{ 32.000f, 25.000f, 30.000f, 35.000f, 40.000f, 46.000f },
					// 200P: 5.7 kW
					{ 16.000f, 5.700f, 5.500f, 5.200f, 5.000f, 3.900f },
					// 200P: 4.8 kW
					{ 19.000f, 4.800f, 4.600f, 4.400f, 4.400f, 3.900f },
					// 200P: 4.0 kW
					{ 22.000f, 4.000f, 3.800f, 3.600f, 3.500f, 3.000f }
				}
			};

			// The 29 and 32 dry-bulb slices repeat the same values, so lookups above 29 return the
			// 29 capacities.
			Data = localData;
		}
	}
}
