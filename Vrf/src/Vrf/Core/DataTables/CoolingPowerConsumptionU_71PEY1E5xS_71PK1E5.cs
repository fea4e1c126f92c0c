namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Вводятся данные работы кондиционера
	/// даются три значения температур - воды, вытяжки и окружающего воздуха
	/// Выдается коофициент мощности охлаждающего расчитывающийся как интерполяция 
	/// 3-х мерной таблицы зависимости мощности кондиционера от температуры забираемого воздуха, воды и вытяжки
	/// </summary>
	internal class CoolingPowerConsumptionU_71PEY1E5xS_71PK1E5 : TableBase
	{

		public CoolingPowerConsumptionU_71PEY1E5xS_71PK1E5()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Same layout as the PF1E5 table: the slab key (23 to 32) sits in cell [s,0,0], the
			// column keys 25 to 43 in the first row, and the row keys 16 to 22 in the first
			// column. The figures repeat in every slab and peak at column 35, e.g. 3f at row 19.
			Data = new float?[,,]{		
			 {   {23,25,30,35,40,43},  
                 {16,2.42f,2.65f,2.88f,2.53f,2.31f},  
                 {19,2.52f,2.76f,3f,2.64f,2.40f},  
                 {22,2.62f,2.87f,3.12f,2.74f,2.50f}},  
			 {   {25,25,30,35,40,43},  
                 {16,2.42f,2.65f,2.88f,2.53f,2.31f},  
                 {19,2.52f,2.76f,3f,2.64f,2.40f},  
                 {22,2.62f,2.87f,3.12f,2.74f,2.50f}},  
			 {   {27,25,30,35,40,43},  
                 {16,2.42f,2.65f,2.88f,2.53f,2.31f},  
                 {19,2.52f,2.76f,3f,2.64f,2.40f},  
                 {22,2.62f,2.87f,3.12f,2.74f,2.50f}},  
			 {   {29,25,30,35,40,43},  
                 {16,2.42f,2.65f,2.88f,2.53f,2.31f},  
                 {19,2.52f,2.76f,3f,2.64f,2.40f},  
                 {22,2.62f,2.87f,3.12f,2.74f,2.50f}},  
			 {   {32,25,30,35,40,43},  
                 {16,2.42f,2.65f,2.88f,2.53f,2.31f},  
                 {19,2.52f,2.76f,3f,2.64f,2.40f},  
                 {22,2.62f,2.87f,3.12f,2.74f,2.50f}}
			};
		}
	}
}
