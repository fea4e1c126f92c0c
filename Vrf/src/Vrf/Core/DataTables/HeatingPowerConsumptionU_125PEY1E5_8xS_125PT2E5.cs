/*
 * Supplies TableBase with a single heating power consumption table, whose Comment and Data the
 * constructor sets once.
 */
namespace Vrf.Core.DataTables
{
	internal class HeatingPowerConsumptionU_125PEY1E5_8xS_125PT2E5 : TableBase
	{
		public HeatingPowerConsumptionU_125PEY1E5_8xS_125PT2E5()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";
			// Row 20 under header -5 reads 5.09; the column order follows the first row, not the
			// row keys.
			Data = new float?[,,]
			{
				{ // 125PEY1E5_8xS_125PT2E5
					{0, -5, 0, 6, 10, 15}, // Outdoor temperature Q
					{16, 4.81f, 4.35f, 4.16f, 3.15f, 3.3f}, // Compressor P
					{20, 5.09f, 4.6f, 4.4f, 3.34f, 3.5f},
					{24, 5.17f, 4.68f, 4.47f, 3.39f, 3.55f}
				}
			};
		}
	}
}
