/*
 * Fills the inherited Data grid with one page holding 12 two-column key/value rows.
 */
using System.Linq;
using Talvato.CalculationObjects;
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionRatio20KwPACi : TableBase
	{
		public HeatingPowerConsumptionRatio20KwPACi()
		{
			Comment = "from file BigPaci_capacity_v1.xls";
			// After a 0,0 first row, keys rise by 2 from 6 to 26 and values climb from 0.2 to 1.3,
			// so both columns increase strictly.
			Data = new float?[1,12,2] {
			    {
			        { 0f, 0f },
			        { 6f, 0.2f },
			        { 8f, 0.25f },
			        { 10f, 0.32f },
			        { 12f, 0.4f },
			        { 14f, 0.5f },
			        { 16f, 0.6f },
			        { 18f, 0.7f },
			        { 20f, 0.82f },
			        { 22f, 0.97f },
			        { 24f, 1.14f },
			        { 26f, 1.3f },
			    },
			};
		}
	}
}
