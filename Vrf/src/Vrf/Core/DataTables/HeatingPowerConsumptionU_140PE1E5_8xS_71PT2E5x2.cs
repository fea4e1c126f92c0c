
//HEATING POWER CONSUMPTION KW-U [140PE1E5+8xS(71PT2E5x2)]
namespace Vrf.Core.DataTables {
	/// <summary>
	/// Heating draw for this pairing. Row 0 holds the outdoor axis and column 0 the indoor axis.
	/// </summary>
	internal class HeatingPowerConsumptionU_140PE1E5_8xS_71PT2E5x2 : TableBase {
		public HeatingPowerConsumptionU_140PE1E5_8xS_71PT2E5x2() {
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

			// Shape is [1,4,6]. Adding a temperature point means changing these dimensions.
			Data = new float?[1, 4, 6]
			{{
				#region Cells
				{ 0f,   -5f,     0f,   		6f, 	10f,   		15f },		//CDB (DB)
				{ 16f,  5.75f,  5.72f, 		5.6f,   4.93f, 		4.17f },	//TD (WB) 16
				{ 20f,  6.08f,  6.06f, 		5.93f,  5.22f, 		4.42f },	//TD (WB) 20
				{ 24f,  6.18f,  6.15f, 		6.03f,  5.3f, 		4.49f }		//TD (WB) 24
				#endregion
			}};
		}
	}
}
