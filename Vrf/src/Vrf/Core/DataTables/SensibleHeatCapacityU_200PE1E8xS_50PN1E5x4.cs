namespace Vrf.Core.DataTables
{
	/// <summary>
	/// This DT shows the approximate Sensible Heat Capacity at various temperatures in the CATalog
	/// </summary>

	internal class SensibleHeatCapacityU_200PE1E8xS_50PN1E5x4 : TableBase
	{
		/// <summary>
		/// Each slice of the table is one indoor dry-bulb temperature. Its row 0 holds that
		/// temperature in column 0 and the outdoor temperatures in columns 1 to 5, and rows 1 to 3
		/// hold an indoor wet-bulb temperature in column 0 followed by capacities.
		/// </summary>
		public SensibleHeatCapacityU_200PE1E8xS_50PN1E5x4()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";

			// The dimensions are 5 indoor dry-bulb slices, 4 rows and 6 columns, so any added row
			// or column must keep every slice the same shape. For example, [2,1,3] is 5.2 at 27
			// dry-bulb, 16 wet-bulb and 30 outdoor.
			float?[,,] localData = new float?[5, 4, 6]
			{
				{
					// Idb = 23°CDB
					// 23, 25, 30, 35, 40, 46 for Odb
					// Odb for below rows
					{ 23.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 4.3 kW
					{ 16.0f, 4.3f,  4.200f,4.000f, 3.900f, 3.400f },
					// 200P: 3.3 kW
					{ 19.0f, 3.3f,  3.200f,3.000f, 2.900f, 2.500f },
					// 200P: 2.4 kW
					{ 22.0f, 2.4f,  2.200f,2.000f, 2.000f, 1.500f }
				},
				{
					// Idb = 25°CDB
					// 25, 25, 30, 35, 40, 46 for Odb
					// Odb for below rows
					{ 25.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 5.0 kW
					{ 16.0f, 5.0f,  4.800f,4.600f, 4.500f, 3.900f },
					// 200P: 3.9 kW
					{ 19.0f, 3.9f,  3.800f,3.600f, 3.500f, 3.100f },
					// 200P: 3.0 kW
					{ 22.0f, 3.0f,  2.800f,2.600f, 2.600f, 2.100f }
				},
				{
					// Idb = 27°CDB
					// 27, 25, 30, 35, 40, 46 for Odb
					{ 27.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 5.6 kW
					{ 16.0f, 5.600f, 5.400f, 5.200f, 5.000f, 3.900f },
					// 200P: 4.6 kW
					{ 19.0f, 4.600f, 4.400f, 4.200f, 4.100f, 3.700f },
					// 200P: 3.6 kW
					{ 22.0f, 3.600f, 3.400f, 3.200f, 3.200f, 2.700f }
				},
				{
					// Idb = 29°CDB
					// 29, 25, 30, 35, 40, 46 for Odb
					{ 29.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 5.9 kW
					{ 16.0f, 5.900f, 5.600f, 5.200f, 5.000f, 3.900f },
					// 200P: 5.1 kW
					{ 19.0f, 5.100f, 5.000f, 4.800f, 4.700f, 4.200f },
					// 200P: 4.2 kW
					{ 22.0f, 4.200f, 4.000f, 3.800f, 3.800f, 3.300f }
				},
				{
					// Idb = 32°CDB
					// 32, 25, 30, 35, 40, 46 for Odb
					{ 32.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					// 200P: 5.9 kW
					{ 16.0f, 5.900f, 5.600f, 5.200f, 5.000f, 3.900f },
					// 200P: 5.1 kW
					{ 19.0f, 5.100f, 5.000f, 4.800f, 4.700f, 4.200f },
					// 200P: 4.2 kW
					{ 22.0f, 4.200f, 4.000f, 3.800f, 3.800f, 3.300f }
				}
			};

			// Column 0 serves as a key and is not a capacity, so a reader of Data must skip it
			// when taking values. The 29 and 32 dry-bulb slices hold identical capacities.
			Data = localData;
		}
	}
}
