/*
 * Sets the inherited Data to a constant 1×4×6 heating-capacity grid, with Comment naming the
 * source document.
 */
namespace Vrf.Core.DataTables {
	internal class HeatingCapacityPerformanceU_100PEY1E5_8xS_50PY1E5x2 : TableBase {
		public HeatingCapacityPerformanceU_100PEY1E5_8xS_50PY1E5x2() {
			Comment = @"FROM FILE SM830211-11CE_captables.pdf";
			// The row 0 headers match the _50PU1E5x2 table, but every value is lower, for example
			// 12.0 against 13.4 at the row 16 and column -5 cell.
			Data = new float?[1, 4, 6] {
				{
					{
						0.0f,-5.0f,0.0f,6.0f,10.0f,15.0f
					},{
						16.0f,12.0f,12.5f,13.4f,12.5f,14.0f
					},{
						20.0f,11.1f,11.6f,12.4f,11.6f,13.0f
					},{
						24.0f,10.4f,10.9f,11.6f,10.8f,12.2f
					},
				}
			};
		}
	} // class
} // namespace 
