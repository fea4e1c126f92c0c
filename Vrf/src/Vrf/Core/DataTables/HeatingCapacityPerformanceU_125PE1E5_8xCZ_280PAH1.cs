/*
 * Puts a constant heating-capacity grid into the inherited Data and records the source document
 * name in Comment.
 */
namespace Vrf.Core.DataTables {
	internal class HeatingCapacityPerformanceU_125PE1E5_8xCZ_280PAH1 : TableBase {
		public HeatingCapacityPerformanceU_125PE1E5_8xCZ_280PAH1() {
			Comment = @"FROM FILE SM830211-11CE_captables.pdf";
			// In each data row the last three cells are equal: 17.3 for row 16, 16.0 for row 20
			// and 15.0 for row 24.
			Data = new float?[1, 4, 6] {
				{
					{
						0.0f,-5.0f,0.0f,6.0f,10.0f,15.0f
					},{
						16.0f,16.7f,17.2f,17.3f,17.3f,17.3f
					},{
						20.0f,15.5f,15.9f,16.0f,16.0f,16.0f
					},{
						24.0f,14.5f,14.9f,15.0f,15.0f,15.0f
					},
				}
			};
		}
	} // class
} // namespace 
