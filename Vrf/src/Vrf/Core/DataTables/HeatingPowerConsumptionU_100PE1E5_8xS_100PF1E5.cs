/*
 * Fills the inherited Data grid with one 4-by-6 page of nullable floats.
 */
using Talvato.CalculationObjects;
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionU_100PE1E5_8xS_100PF1E5 : TableBase
	{
		public HeatingPowerConsumptionU_100PE1E5_8xS_100PF1E5()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";
			// Values equal the PK1E5A, PT1E5 and PT2E5 tables, sit below the PN1E5 table, and fall
			// along each row.
			Data = new float?[1,4,6] {
			    {
			        { 0, -5, 0, 6, 10, 15 },
			        { 16, 4.97f, 4.77f, 4.16f, 3.66f, 3.1f },
			        { 20, 5.26f, 5.05f, 4.4f,  3.87f, 3.28f },
			        { 24, 5.34f, 5.13f, 4.47f, 3.94f, 3.33f },
			    },
			};
		}
	}
}
