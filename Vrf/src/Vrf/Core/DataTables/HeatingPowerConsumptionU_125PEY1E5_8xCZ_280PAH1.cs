/*
 * Supplies TableBase with a single heating power consumption table, set in the constructor as
 * Comment plus a Data grid.
 */
namespace Vrf.Core.DataTables
{
	internal class HeatingPowerConsumptionU_125PEY1E5_8xCZ_280PAH1 : TableBase
	{
		public HeatingPowerConsumptionU_125PEY1E5_8xCZ_280PAH1()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";
			// Header row sits at index 0 with its 0 corner; row 24 under header 10 reads 3.55 in
			// this table.
			Data = new float?[,,]
			{
				{ // 125PEY1E5_8xCZ_280PAH1
					{0, -5, 0, 6, 10, 15}, // Outdoor temperature Q
					{16, 5.03f, 4.55f, 4.35f, 3.3f, 3.45f}, // Compressor P
					{20, 5.32f, 4.81f, 4.6f, 3.49f, 3.65f},
					{24, 5.41f, 4.89f, 4.67f, 3.55f, 3.71f}
				}
			};
		}
	}
}
