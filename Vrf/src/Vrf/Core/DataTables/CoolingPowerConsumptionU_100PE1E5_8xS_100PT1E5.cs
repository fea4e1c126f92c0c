/*
 * Builds a fixed lookup table of nullable floats and passes it, with a source note, to the Comment
 * and Data members inherited from TableBase. The constructor fills a 5 by 4 by 6 array cell by
 * cell and assigns it to Data only once it is complete. The first index picks one of five slices.
 * In each slice, row 0 and column 0 hold key values and the remaining 3 by 5 cells hold the
 * tabulated numbers.
 */
namespace Vrf.Core.DataTables
{
	class CoolingPowerConsumptionU_100PE1E5_8xS_100PT1E5 : TableBase
	{
		/// <summary>
		/// Building an instance is all this class does, since it declares no other members.
		/// </summary>
		public CoolingPowerConsumptionU_100PE1E5_8xS_100PT1E5()
		{
			// Constructor
			this.Comment = "FROM FILE SM830211-05_captables.pdf";

			// Data
			var data = new float?[5, 4, 6];
			// In each slice, [i,0,0] holds the value that tells the slices apart (23, 25, 27, 29,
			// 32 for i = 0 to 4). Cells [i,0,1] to [i,0,5] repeat 25, 30, 35, 40 and 46 in every
			// slice, giving the keys of columns 1 to 5.
			data[0, 0, 0] = (float?)23.0D;
			data[0, 0, 1] = (float?)25.0D;
			data[0, 0, 2] = (float?)30.0D;
			data[0, 0, 3] = (float?)35.0D;
			data[0, 0, 4] = (float?)40.0D;
			data[0, 0, 5] = (float?)46.0D;

			// Rows 1 to 3 start with their key in column 0 (16, 19 and 22 in every slice),
			// followed by one value per column key. For example, [0,1,1] = 3.0 is the entry for
			// slice key 23, row key 16 and column key 25.
			data[0, 1, 0] = (float?)16.0D;
			data[0, 1, 1] = (float?)3.0D;
			// The cast narrows each double literal to float, so 3.23 is stored as the nearest
			// float rather than exactly. Trailing zeros, as in 3.72000D, change nothing.
			data[0, 1, 2] = (float?)3.2300000000000D;
			data[0, 1, 3] = (float?)3.4300000000000D;
			data[0, 1, 4] = (float?)3.5700000000000D;
			// In every row the fifth value is lower than the fourth (3.57 then 2.92 here), so
			// values do not rise steadily across the columns.
			data[0, 1, 5] = (float?)2.9200000000000D;

			data[0, 2, 0] = (float?)19.0D;
			data[0, 2, 1] = (float?)3.1300000000000D;
			data[0, 2, 2] = (float?)3.3600000000000D;
			data[0, 2, 3] = (float?)3.5800000000000D;
			data[0, 2, 4] = (float?)3.72000D;
			data[0, 2, 5] = (float?)3.0400000000000D;

			data[0, 3, 0] = (float?)22.0D;
			data[0, 3, 1] = (float?)3.2400000000000D;
			data[0, 3, 2] = (float?)3.4800000000000D;
			data[0, 3, 3] = (float?)3.7000000000000D;
			data[0, 3, 4] = (float?)3.8500000000000D;
			data[0, 3, 5] = (float?)3.1500000000000D;

			// Slice 1 keeps the same row and column keys. Its values sit slightly above slice 0 at
			// the same position, for example 3.05 against 3.0.
			data[1, 0, 0] = (float?)25.0D;
			data[1, 0, 1] = (float?)25.0D;
			data[1, 0, 2] = (float?)30.0D;
			data[1, 0, 3] = (float?)35.0D;
			data[1, 0, 4] = (float?)40.0D;
			data[1, 0, 5] = (float?)46.0D;

			data[1, 1, 0] = (float?)16.0D;
			data[1, 1, 1] = (float?)3.0500000000000D;
			data[1, 1, 2] = (float?)3.2800000000000D;
			data[1, 1, 3] = (float?)3.4900000000000D;
			data[1, 1, 4] = (float?)3.6300000000000D;
			data[1, 1, 5] = (float?)2.9700000000000D;

			data[1, 2, 0] = (float?)19.0D;
			data[1, 2, 1] = (float?)3.1800000000000D;
			data[1, 2, 2] = (float?)3.4200000000000D;
			data[1, 2, 3] = (float?)3.6400000000000D;
			data[1, 2, 4] = (float?)3.79000D;
			data[1, 2, 5] = (float?)3.0900000000000D;

			data[1, 3, 0] = (float?)22.0D;
			data[1, 3, 1] = (float?)3.2900000000000D;
			data[1, 3, 2] = (float?)3.5400000000000D;
			data[1, 3, 3] = (float?)3.7700000000000D;
			data[1, 3, 4] = (float?)3.9200000000000D;
			data[1, 3, 5] = (float?)3.2000000000000D;

			data[2, 0, 0] = (float?)27.0D;
			data[2, 0, 1] = (float?)25.0D;
			data[2, 0, 2] = (float?)30.0D;
			data[2, 0, 3] = (float?)35.0D;
			data[2, 0, 4] = (float?)40.0D;
			data[2, 0, 5] = (float?)46.0D;

			data[2, 1, 0] = (float?)16.0D;
			data[2, 1, 1] = (float?)3.1000000000000D;
			data[2, 1, 2] = (float?)3.3300000000000D;
			data[2, 1, 3] = (float?)3.5500000000000D;
			data[2, 1, 4] = (float?)3.6900000000000D;
			data[2, 1, 5] = (float?)3.0200000000000D;

			data[2, 2, 0] = (float?)19.0D;
			data[2, 2, 1] = (float?)3.2400000000000D;
			data[2, 2, 2] = (float?)3.4800000000000D;
			data[2, 2, 3] = (float?)3.7000000000000D;
			data[2, 2, 4] = (float?)3.85000D;
			data[2, 2, 5] = (float?)3.1500000000000D;

			data[2, 3, 0] = (float?)22.0D;
			data[2, 3, 1] = (float?)3.3500000000000D;
			data[2, 3, 2] = (float?)3.6000000000000D;
			data[2, 3, 3] = (float?)3.8300000000000D;
			data[2, 3, 4] = (float?)3.9800000000000D;
			data[2, 3, 5] = (float?)3.2500000000000D;

			data[3, 0, 0] = (float?)29.0D;
			data[3, 0, 1] = (float?)25.0D;
			data[3, 0, 2] = (float?)30.0D;
			data[3, 0, 3] = (float?)35.0D;
			data[3, 0, 4] = (float?)40.0D;
			data[3, 0, 5] = (float?)46.0D;

			data[3, 1, 0] = (float?)16.0D;
			data[3, 1, 1] = (float?)3.1100000000000D;
			data[3, 1, 2] = (float?)3.3400000000000D;
			data[3, 1, 3] = (float?)3.5600000000000D;
			data[3, 1, 4] = (float?)3.70000D;
			data[3, 1, 5] = (float?)3.0200000000000D;

			data[3, 2, 0] = (float?)19.0D;
			data[3, 2, 1] = (float?)3.2500000000000D;
			data[3, 2, 2] = (float?)3.4900000000000D;
			data[3, 2, 3] = (float?)3.7100000000000D;
			data[3, 2, 4] = (float?)3.86000D;
			data[3, 2, 5] = (float?)3.1500000000000D;

			data[3, 3, 0] = (float?)22.0D;
			data[3, 3, 1] = (float?)3.3600000000000D;
			data[3, 3, 2] = (float?)3.6100000000000D;
			data[3, 3, 3] = (float?)3.8400000000000D;
			data[3, 3, 4] = (float?)3.9900000000000D;
			data[3, 3, 5] = (float?)3.2600000000000D;

			data[4, 0, 0] = (float?)32.0D;
			data[4, 0, 1] = (float?)25.0D;
			data[4, 0, 2] = (float?)30.0D;
			data[4, 0, 3] = (float?)35.0D;
			data[4, 0, 4] = (float?)40.0D;
			data[4, 0, 5] = (float?)46.0D;

			data[4, 1, 0] = (float?)16.0D;
			data[4, 1, 1] = (float?)3.1200000000000D;
			data[4, 1, 2] = (float?)3.3500000000000D;
			data[4, 1, 3] = (float?)3.5600000000000D;
			data[4, 1, 4] = (float?)3.71000D;
			data[4, 1, 5] = (float?)3.0300000000000D;

			data[4, 2, 0] = (float?)19.0D;
			data[4, 2, 1] = (float?)3.2500000000000D;
			data[4, 2, 2] = (float?)3.5000000000000D;
			data[4, 2, 3] = (float?)3.7200000000000D;
			data[4, 2, 4] = (float?)3.87000D;
			data[4, 2, 5] = (float?)3.1600000000000D;

			data[4, 3, 0] = (float?)22.0D;
			data[4, 3, 1] = (float?)3.3700000000000D;
			data[4, 3, 2] = (float?)3.6200000000000D;
			data[4, 3, 3] = (float?)3.8500000000000D;
			// The last slice holds the largest value in the table, 4.0 at [4,3,4].
			data[4, 3, 4] = (float?)4.00000D;
			data[4, 3, 5] = (float?)3.2700000000000D;

			// All 5 × 4 × 6 = 120 cells are assigned above, so no element is left null even though
			// the element type allows it.
			this.Data = data;
		}
	}
}
