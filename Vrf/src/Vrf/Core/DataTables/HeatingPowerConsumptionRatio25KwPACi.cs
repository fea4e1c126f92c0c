/*
 * Fills the inherited Data grid with one page holding 16 two-column key/value rows, four more rows
 * than the 20 kW ratio table.
 */
using System.Linq;
using Talvato.CalculationObjects;
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionRatio25KwPACi : TableBase
	{
		public HeatingPowerConsumptionRatio25KwPACi()
		{
			Comment = "from file BigPaci_capacity_v1.xls";
			// After a 0,0 first row, keys go 4, then 6 to 32 in steps of 2, and values climb from
			// 0.1 to 1.31, reaching exactly 1 at key 28.
			Data = new float?[1,16,2] {
			    {
			        { 0f, 0f },
			        { 4f, 0.1f },
			        { 6f, 0.16f },
			        { 8f, 0.2f },
			        { 10f, 0.26f },
			        { 12f, 0.31f },
			        { 14f, 0.38f },
			        { 16f, 0.44f },
			        { 18f, 0.51f },
			        { 20f, 0.6f },
			        { 22f, 0.67f },
			        { 24f, 0.77f },
			        { 26f, 0.88f },
			        { 28f, 1f},
			        { 30f, 1.14f },
			        { 32f, 1.31f },
			    },
			};
		}
	}
}
