/*
 * Fills the inherited Data with a fixed heating-capacity grid and sets Comment to the source
 * document name.
 */
namespace Vrf.Core.DataTables {
	internal class HeatingCapacityPerformanceU_125PE1E5_8xS_125PF1E5 : TableBase {
		public HeatingCapacityPerformanceU_125PE1E5_8xS_125PF1E5() {
			Comment = @"FROM FILE SM830211-11CE_captables.pdf";
			// The values match the CZ_280PAH1 table: row 0 is 0 then -5 to 15, and rows 16, 20 and
			// 24 follow.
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
