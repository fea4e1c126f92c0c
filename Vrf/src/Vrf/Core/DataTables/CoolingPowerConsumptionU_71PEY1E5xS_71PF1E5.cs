namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Вводятся данные работы кондиционера
	/// даются три значения температур - воды, вытяжки и окружающего воздуха
	/// Выдается коофициент мощности охлаждающего расчитывающийся как интерполяция 
	/// 3-х мерной таблицы зависимости мощности кондиционера от температуры забираемого воздуха, воды и вытяжки
	/// </summary>
	internal class CoolingPowerConsumptionU_71PEY1E5xS_71PF1E5 : TableBase
	{

		public CoolingPowerConsumptionU_71PEY1E5xS_71PF1E5()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Each slab's first row holds the slab key in cell 0, then the column keys 25 to 43.
			// Each later row starts with its row key 16, 19 or 22. All five slabs (23 to 32) carry
			// the same figures, so row 19, column 30 gives 3.01 whichever slab is used.
			Data = new float?[,,]{		
			 {   {23,25,30,35,40,43},  
                 {16,2.64f,2.89f,3.14f,2.76f,2.52f},  
                 {19,2.75f,3.01f,3.27f,2.88f,2.62f},  
                 {22,2.86f,3.13f,3.40f,2.99f,2.73f}},  
			 {   {25,25,30,35,40,43},  
                 {16,2.64f,2.89f,3.14f,2.76f,2.52f},  
                 {19,2.75f,3.01f,3.27f,2.88f,2.62f},  
                 {22,2.86f,3.13f,3.40f,2.99f,2.73f}},  
			 {   {27,25,30,35,40,43},  
                 {16,2.64f,2.89f,3.14f,2.76f,2.52f},  
                 {19,2.75f,3.01f,3.27f,2.88f,2.62f},  
                 {22,2.86f,3.13f,3.40f,2.99f,2.73f}},  
			 {   {29,25,30,35,40,43},  
                 {16,2.64f,2.89f,3.14f,2.76f,2.52f},  
                 {19,2.75f,3.01f,3.27f,2.88f,2.62f},  
                 {22,2.86f,3.13f,3.40f,2.99f,2.73f}},  
			 {   {32,25,30,35,40,43},  
                 {16,2.64f,2.89f,3.14f,2.76f,2.52f},  
                 {19,2.75f,3.01f,3.27f,2.88f,2.62f},  
                 {22,2.86f,3.13f,3.40f,2.99f,2.73f}}
			};
		}
	}
}
