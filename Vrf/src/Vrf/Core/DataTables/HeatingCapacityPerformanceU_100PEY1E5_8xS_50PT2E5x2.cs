/*
 * Fills a TableBase heating-capacity table with fixed float values, and sets Comment to the name
 * of the document they came from.
 */
namespace Vrf.Core.DataTables {
	internal class HeatingCapacityPerformanceU_100PEY1E5_8xS_50PT2E5x2 : TableBase {
		public HeatingCapacityPerformanceU_100PEY1E5_8xS_50PT2E5x2() {
			Comment = @"FROM FILE SM830211-11CE_captables.pdf";
			// The array is one page of 4 rows by 6 cells: row 0 is 0 then -5, 0, 6, 10, 15, and
			// rows 1 to 3 open with 16, 20, 24.
			Data = new float?[1, 4, 6] {
				{
					{
						0.0f,-5.0f,0.0f,6.0f,10.0f,15.0f
					},{
						16.0f,13.4f,13.9f,14.9f,13.9f,15.6f
					},{
						20.0f,12.4f,12.9f,13.8f,12.9f,14.5f
					},{
						24.0f,11.6f,12.1f,12.9f,12.0f,13.5f
					},
				}
			};
		}
	} // class
} // namespace 
