
//HEATING POWER CONSUMPTION KW-U [140PEY1E8xCZ+280PAH1]
namespace Vrf.Core.DataTables {
	/// <summary>
	/// Heating draw for this pairing. Row 0 holds the outdoor axis and column 0 the indoor axis.
	/// </summary>
	internal class HeatingPowerConsumptionU_140PEY1E8xCZ_280PAH1 : TableBase {
		public HeatingPowerConsumptionU_140PEY1E8xCZ_280PAH1() {
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

			// The trailing comma after the last row is legal in C# array initializers.
			Data = new float?[1, 4, 6]
			{{
				#region Cells
				{ 0f,   -5f,     0f,   		6f, 	10f,   		15f },		//CDB (DB)
				{ 16f,  5.52f,  5.43f, 		4.91f,  4.33f, 		3.66f },	//TD (WB) 16
				{ 20f,  5.84f,  5.74f, 		5.2f,   4.58f, 		3.87f },	//TD (WB) 20
				{ 24f,  5.93f,  5.84f, 		5.28f,  4.65f, 		3.94f },	//TD (WB) 24
				#endregion
			}};
		}
	}
}
