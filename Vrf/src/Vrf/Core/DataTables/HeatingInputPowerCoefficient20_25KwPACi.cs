/*
 * Fills the inherited Data grid with one 4-by-10 page of nullable floats.
 */
using Talvato.CalculationObjects;
namespace Vrf.Core.DataTables
{
	class HeatingInputPowerCoefficient20_25KwPACi : TableBase
	{
		public HeatingInputPowerCoefficient20_25KwPACi()
		{
			Comment = "FROM FILE BigPaci_capacity_v1.xls";
			// Row 0 holds column keys -20 to 15 after a 0 placeholder, and column 0 holds row keys
			// 16, 20 and 24.
			Data = new float?[1,4,10] {
			    {
			        { 0,-20,-15,-10,-5,0,5,6,10,15 },
			        { 16,0.55f,0.62f,0.68f,0.74f,0.785f,0.94f,0.95f,0.96f,0.92f },
			        { 20,0.61f,0.67f,0.725f,0.775f,0.84f,0.98f,1,0.98f,0.96f },
			        { 24,0.66f,0.72f,0.77f,0.82f,0.89f,1.03f,1.04f,1,0.99f },
			    },
			};
		}
	}
}
