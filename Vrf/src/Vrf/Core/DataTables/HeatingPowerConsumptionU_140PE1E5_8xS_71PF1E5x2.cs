
//HEATING POWER CONSUMPTION KW-U [140PE1E5+8xS(71PF1E5x2)]
namespace Vrf.Core.DataTables {
	/// <summary>
	/// Heating draw for this outdoor/indoor pairing. Row 0 holds the outdoor dry-bulb axis, column
	/// 0 holds the indoor axis, and the inner cells are kW.
	/// </summary>
	internal class HeatingPowerConsumptionU_140PE1E5_8xS_71PF1E5x2 : TableBase {
		public HeatingPowerConsumptionU_140PE1E5_8xS_71PF1E5x2() {
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

			// Layout is [1,4,6]: one sheet, a header row plus three data rows, and an axis column
			// plus five values. Cell [0,0,0] is a placeholder and does not count as a reading.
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
