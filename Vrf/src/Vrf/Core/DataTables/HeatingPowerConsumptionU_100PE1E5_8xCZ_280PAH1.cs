/*
 * Fills the inherited Data grid with one 4-by-6 page of nullable floats.
 */
using Talvato.CalculationObjects;
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionU_100PE1E5_8xCZ_280PAH1 : TableBase
	{
		public HeatingPowerConsumptionU_100PE1E5_8xCZ_280PAH1()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";
			// Row 0 holds column keys -5 to 15 and column 0 holds row keys 16 to 24; values equal
			// the S_100PN1E5 table.
			Data = new float?[1,4,6] {
			    {
			        { 0, -5, 0, 6, 10, 15 },
			        { 16, 5.08f, 4.88f, 4.25f, 3.74f, 3.17f },
			        { 20, 5.38f, 5.17f, 4.5f, 3.96f, 3.35f },
			        { 24, 5.46f, 5.25f, 4.57f, 4.03f, 3.41f },
			    },
			};
		}
	}
}
