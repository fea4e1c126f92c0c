/*
 * Supplies TableBase with a single heating power consumption table, filled once in the constructor
 * by setting Comment and Data.
 */
namespace Vrf.Core.DataTables
{
	internal class HeatingPowerConsumptionU_125PE1E5_8xS_60PK1E5x2 : TableBase
	{
		public HeatingPowerConsumptionU_125PE1E5_8xS_60PK1E5x2()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";
			// One slice of four rows: the header row gives outdoor temperatures -5 to 15 after a 0
			// corner cell, and each later row starts with its key.
			Data = new float?[,,]
			{
				{ // 125PE1E5_8xS_60PK1E5x2
					{0, -5, 0, 6, 10, 15}, // Outdoor temperature Q
					{16, 5.52f, 5.43f, 4.91f, 4.33f, 3.66f}, // Compressor P
					{20, 5.84f, 5.74f, 5.2f, 4.58f, 3.87f},
					{24, 5.93f, 5.84f, 5.28f, 4.65f, 3.94f}
				}
			};
		}
	}
}
