/*
 * Builds a second fixed cooling-capacity table in the same way: the constructor assigns the
 * inherited Comment and Data and nothing else. Its 5 by 4 by 6 array holds exactly the same 120
 * values as CoolingCapacityPerformanceU_60PEY1E5xCZ_280PAH1, in the same setting order.
 */
namespace Vrf.Core.DataTables
{
	internal class CoolingCapacityPerformanceU_60PEY1E5xS_60PF1E5 : TableBase
	{
		public CoolingCapacityPerformanceU_60PEY1E5xS_60PF1E5()
		{
			// Because the shape comes from the array literal, GetLength returns 5, 4 and 6 for the
			// three dimensions, and any index beyond these throws IndexOutOfRangeException.
			Comment = "FROM SM830211-11CE_captables.pdf";
			#region Ability Data
			// Table indexed by [USetting, IndoorIntakeWBT, OutdoorDBT]
			var data = new float?[,,]
				{
					/* Standard Setting */
					{
						/* <=17.0 */ {23.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
						/* 19.0 */ {16.0f, 7.1f, 6.8f, 6.5f, 5.5f, 5.0f},
						/* 21.0 */ {19.0f, 7.7f, 7.3f, 7.0f, 5.9f, 5.4f},
						/* 23.0 */ {22.0f, 8.4f, 8.0f, 7.6f, 6.5f, 5.9f},
					},
					/* Heavy Duty Setting */
					{
						/* <=17.0 */ {25.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
						/* 19.0 */ {16.0f, 7.1f, 6.8f, 6.5f, 5.5f, 5.0f},
						/* 21.0 */ {19.0f, 7.7f, 7.3f, 7.0f, 5.9f, 5.4f},
						/* 23.0 */ {22.0f, 8.4f, 8.0f, 7.6f, 6.5f, 5.9f},
					},
					/* Powerful Setting */
					{
						/* <=17.0 */ {27.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
						/* 19.0 */ {16.0f, 7.1f, 6.8f, 6.5f, 5.5f, 5.0f},
						/* 21.0 */ {19.0f, 7.7f, 7.3f, 7.0f, 5.9f, 5.4f},
						/* 23.0 */ {22.0f, 8.4f, 8.0f, 7.6f, 6.5f, 5.9f},
					},
					/* Automatic Setting */
					{
						/* <=17.0 */ {29.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
						/* 19.0 */ {16.0f, 7.1f, 6.8f, 6.5f, 5.5f, 5.0f},
						/* 21.0 */ {19.0f, 7.7f, 7.3f, 7.0f, 5.9f, 5.4f},
						/* 23.0 */ {22.0f, 8.4f, 8.0f, 7.6f, 6.5f, 5.9f},
					},
					/* Powerful+ Setting */
					{
						/* <=17.0 */ {32.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
						/* 19.0 */ {16.0f, 7.1f, 6.8f, 6.5f, 5.5f, 5.0f},
						/* 21.0 */ {19.0f, 7.7f, 7.3f, 7.0f, 5.9f, 5.4f},
						/* 23.0 */ {22.0f, 8.4f, 8.0f, 7.6f, 6.5f, 5.9f},
					}
				};
			// Only the first cell of each block changes with the setting, rising from 23 for
			// Standard to 32 for Powerful+.
			Data = data;
			#endregion Ability Data
		}
	}
}
