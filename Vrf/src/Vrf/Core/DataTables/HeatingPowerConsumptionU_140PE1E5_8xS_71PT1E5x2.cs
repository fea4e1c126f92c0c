
//HEATING POWER CONSUMPTION KW-U [140PE1E5+8xS(71PT1E5x2)]
namespace Vrf.Core.DataTables {
	/// <summary>
	/// Heating draw for this pairing. Row 0 holds the outdoor axis and column 0 the indoor axis.
	/// </summary>
	internal class HeatingPowerConsumptionU_140PE1E5_8xS_71PT1E5x2 : TableBase {
		public HeatingPowerConsumptionU_140PE1E5_8xS_71PT1E5x2() {
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

			// The axes must stay ascending and equally sized across tables so that lookups can
			// bracket a temperature.
			Data = new float?[1, 4, 6]
			{{
				#region Cells
				{ 0f,   -5f,     0f,   		6f, 	10f,   		15f },		//CDB (DB)
				{ 16f,  5.72f,  5.69f, 		5.57f,  4.91f, 		4.15f },	//TD (WB) 16
				{ 20f,  6.05f,  6.02f, 		5.9f,   5.19f, 		4.4f },		//TD (WB) 20
				{ 24f,  6.15f,  6.12f, 		6f,   	5.28f, 		4.47f }		//TD (WB) 24
				#endregion
			}};
		}
	}
}
