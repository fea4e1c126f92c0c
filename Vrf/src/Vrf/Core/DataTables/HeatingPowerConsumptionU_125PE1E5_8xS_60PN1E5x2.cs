/*
 * Supplies TableBase with a single heating power consumption table; the constructor sets Comment
 * and a one-slice Data grid.
 */
namespace Vrf.Core.DataTables
{
	internal class HeatingPowerConsumptionU_125PE1E5_8xS_60PN1E5x2 : TableBase
	{
		public HeatingPowerConsumptionU_125PE1E5_8xS_60PN1E5x2()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";
			// Row 20 under header 6 reads 5.4; rows keyed 16, 20 and 24 each carry five values,
			// one per outdoor temperature column.
			Data = new float?[,,]
			{
				{ // 125PE1E5_8xS_60PN1E5x2
					{0, -5, 0, 6, 10, 15}, // Outdoor temperature Q
					{16, 5.73f, 5.64f, 5.1f, 4.49f, 3.8f}, // Compressor P
					{20, 6.06f, 5.96f, 5.4f, 4.75f, 4.02f},
					{24, 6.16f, 6.06f, 5.49f, 4.83f, 4.09f}
				}
			};
		}
	}
}
