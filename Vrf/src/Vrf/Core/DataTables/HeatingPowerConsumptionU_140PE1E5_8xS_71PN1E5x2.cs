
//HEATING POWER CONSUMPTION KW-U [140PE1E5+8xS(71PN1E5x2)]
namespace Vrf.Core.DataTables {
	/// <summary>
	/// Heating draw for this pairing. Its values run slightly above the neighbouring 71-series
	/// tables.
	/// </summary>
	internal class HeatingPowerConsumptionU_140PE1E5_8xS_71PN1E5x2 : TableBase {
		public HeatingPowerConsumptionU_140PE1E5_8xS_71PN1E5x2() {
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

			// Draw falls as the outdoor temperature rises along each row, for example 6.26 down to
			// 4.54 kW at indoor 20.
			Data = new float?[1, 4, 6]
			{{
				#region Cells
				{ 0f,   -5f,     0f,   		6f, 	10f,   		15f },		//CDB (DB)
				{ 16f,  5.91f,  5.89f, 		5.76f,  5.08f, 		4.29f },	//TD (WB) 16
				{ 20f,  6.26f,  6.23f, 		6.1f,   5.37f, 		4.54f },	//TD (WB) 20
				{ 24f,  6.36f,  6.33f, 		6.2f,   5.46f, 		4.62f }		//TD (WB) 24
				#endregion
			}};
		}
	}
}
