/*
 * Supplies TableBase with a single heating power consumption table, set up in the constructor
 * through Comment and Data.
 */
namespace Vrf.Core.DataTables
{
	internal class HeatingPowerConsumptionU_125PE1E5_8xS_60PT2E5x2 : TableBase
	{
		public HeatingPowerConsumptionU_125PE1E5_8xS_60PT2E5x2()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";
			// Along each row the values fall as outdoor temperature rises, for example 5.53 at -5
			// down to 3.67 at 15 in row 16.
			Data = new float?[,,]
			{
				{ // 125PE1E5_8xS_60PT2E5x2
					{0, -5, 0, 6, 10, 15}, // Outdoor temperature Q
					{16, 5.53f, 5.44f, 4.92f, 4.34f, 3.67f}, // Compressor P
					{20, 5.85f, 5.75f, 5.21f, 4.59f, 3.88f},
					{24, 5.94f, 5.85f, 5.29f, 4.66f, 3.94f}
				}
			};
		}
	}
}
