/*
 * Builds a second 5 by 4 by 6 nullable float table and passes it, with the same Comment text, to
 * the members inherited from TableBase. It uses the same slice keys (23 to 32), row keys (16, 19,
 * 22) and column keys (25 to 46) as CoolingPowerConsumptionU_100PE1E5_8xS_100PT1E5, and only the
 * tabulated values differ. The array is filled cell by cell and handed to Data once complete.
 */
namespace Vrf.Core.DataTables
{
	class CoolingPowerConsumptionU_100PE1E5_8xS_100PT2E5 : TableBase
	{
		/// <summary>
		/// The constructor is the class's only member, so all of its content is fixed here.
		/// </summary>
		public CoolingPowerConsumptionU_100PE1E5_8xS_100PT2E5()
		{
			// Constructor
			this.Comment = "FROM FILE SM830211-05_captables.pdf";

			// Data
			var data = new float?[5, 4, 6];
			// Row 0 of each slice carries the slice key in [i,0,0] and the column keys 25, 30, 35,
			// 40, 46 in [i,0,1] to [i,0,5]. These keys are identical to the sibling table, so the
			// same position means the same key combination in both.
			data[0, 0, 0] = (float?)23.0D;
			data[0, 0, 1] = (float?)25.0D;
			data[0, 0, 2] = (float?)30.0D;
			data[0, 0, 3] = (float?)35.0D;
			data[0, 0, 4] = (float?)40.0D;
			data[0, 0, 5] = (float?)46.0D;

			// Each value here is a little higher than the cell at the same position in the sibling
			// table: [0,1,1] is 3.12 here against 3.0 there, both for slice key 23, row key 16 and
			// column key 25.
			data[0, 1, 0] = (float?)16.0D;
			data[0, 1, 1] = (float?)3.1200000000000D;
			data[0, 1, 2] = (float?)3.3600000000000D;
			data[0, 1, 3] = (float?)3.5700000000000D;
			data[0, 1, 4] = (float?)3.7100000000000D;
			// As in the sibling table, the fifth value of each row falls below the fourth (3.71
			// then 3.03), so values are not monotonic across the columns.
			data[0, 1, 5] = (float?)3.0300000000000D;

			data[0, 2, 0] = (float?)19.0D;
			data[0, 2, 1] = (float?)3.2600000000000D;
			data[0, 2, 2] = (float?)3.5000000000000D;
			data[0, 2, 3] = (float?)3.7200000000000D;
			data[0, 2, 4] = (float?)3.87000D;
			data[0, 2, 5] = (float?)3.1700000000000D;

			data[0, 3, 0] = (float?)22.0D;
			data[0, 3, 1] = (float?)3.3700000000000D;
			data[0, 3, 2] = (float?)3.6200000000000D;
			data[0, 3, 3] = (float?)3.8500000000000D;
			// Values reach 4 or more only in column 4 of the later rows (4.01 here at [0,3,4]) and
			// at [4,3,3]. The largest is 4.16 at [4,3,4].
			data[0, 3, 4] = (float?)4.01000D;
			data[0, 3, 5] = (float?)3.2800000000000D;

			data[1, 0, 0] = (float?)25.0D;
			data[1, 0, 1] = (float?)25.0D;
			data[1, 0, 2] = (float?)30.0D;
			data[1, 0, 3] = (float?)35.0D;
			data[1, 0, 4] = (float?)40.0D;
			data[1, 0, 5] = (float?)46.0D;

			data[1, 1, 0] = (float?)16.0D;
			data[1, 1, 1] = (float?)3.1800000000000D;
			data[1, 1, 2] = (float?)3.4100000000000D;
			data[1, 1, 3] = (float?)3.6300000000000D;
			data[1, 1, 4] = (float?)3.7800000000000D;
			data[1, 1, 5] = (float?)3.0900000000000D;

			data[1, 2, 0] = (float?)19.0D;
			data[1, 2, 1] = (float?)3.3100000000000D;
			data[1, 2, 2] = (float?)3.5600000000000D;
			data[1, 2, 3] = (float?)3.7900000000000D;
			data[1, 2, 4] = (float?)3.94000D;
			data[1, 2, 5] = (float?)3.2200000000000D;

			data[1, 3, 0] = (float?)22.0D;
			data[1, 3, 1] = (float?)3.4300000000000D;
			data[1, 3, 2] = (float?)3.6800000000000D;
			data[1, 3, 3] = (float?)3.9200000000000D;
			data[1, 3, 4] = (float?)4.07000D;
			data[1, 3, 5] = (float?)3.3300000000000D;

			data[2, 0, 0] = (float?)27.0D;
			data[2, 0, 1] = (float?)25.0D;
			data[2, 0, 2] = (float?)30.0D;
			data[2, 0, 3] = (float?)35.0D;
			data[2, 0, 4] = (float?)40.0D;
			data[2, 0, 5] = (float?)46.0D;

			data[2, 1, 0] = (float?)16.0D;
			data[2, 1, 1] = (float?)3.2300000000000D;
			data[2, 1, 2] = (float?)3.4700000000000D;
			data[2, 1, 3] = (float?)3.6900000000000D;
			data[2, 1, 4] = (float?)3.84000D;
			data[2, 1, 5] = (float?)3.1400000000000D;

			data[2, 2, 0] = (float?)19.0D;
			data[2, 2, 1] = (float?)3.3700000000000D;
			data[2, 2, 2] = (float?)3.6200000000000D;
			data[2, 2, 3] = (float?)3.8500000000000D;
			// The literal 4.00000D becomes exactly 4 as a float; the extra zeros only match the
			// width of the neighbouring entries.
			data[2, 2, 4] = (float?)4.00000D;
			data[2, 2, 5] = (float?)3.2700000000000D;

			data[2, 3, 0] = (float?)22.0D;
			data[2, 3, 1] = (float?)3.4900000000000D;
			data[2, 3, 2] = (float?)3.7400000000000D;
			data[2, 3, 3] = (float?)3.9800000000000D;
			data[2, 3, 4] = (float?)4.14000D;
			data[2, 3, 5] = (float?)3.3900000000000D;

			data[3, 0, 0] = (float?)29.0D;
			data[3, 0, 1] = (float?)25.0D;
			data[3, 0, 2] = (float?)30.0D;
			data[3, 0, 3] = (float?)35.0D;
			data[3, 0, 4] = (float?)40.0D;
			data[3, 0, 5] = (float?)46.0D;

			data[3, 1, 0] = (float?)16.0D;
			data[3, 1, 1] = (float?)3.2400000000000D;
			data[3, 1, 2] = (float?)3.4800000000000D;
			data[3, 1, 3] = (float?)3.7000000000000D;
			data[3, 1, 4] = (float?)3.8500000000000D;
			data[3, 1, 5] = (float?)3.1500000000000D;

			data[3, 2, 0] = (float?)19.0D;
			data[3, 2, 1] = (float?)3.3800000000000D;
			data[3, 2, 2] = (float?)3.6300000000000D;
			data[3, 2, 3] = (float?)3.8600000000000D;
			data[3, 2, 4] = (float?)4.01000D;
			data[3, 2, 5] = (float?)3.2800000000000D;

			data[3, 3, 0] = (float?)22.0D;
			data[3, 3, 1] = (float?)3.4900000000000D;
			data[3, 3, 2] = (float?)3.7500000000000D;
			data[3, 3, 3] = (float?)3.9900000000000D;
			data[3, 3, 4] = (float?)4.15000D;
			data[3, 3, 5] = (float?)3.3900000000000D;

			data[4, 0, 0] = (float?)32.0D;
			data[4, 0, 1] = (float?)25.0D;
			data[4, 0, 2] = (float?)30.0D;
			data[4, 0, 3] = (float?)35.0D;
			data[4, 0, 4] = (float?)40.0D;
			data[4, 0, 5] = (float?)46.0D;

			data[4, 1, 0] = (float?)16.0D;
			data[4, 1, 1] = (float?)3.2500000000000D;
			data[4, 1, 2] = (float?)3.4900000000000D;
			data[4, 1, 3] = (float?)3.7100000000000D;
			data[4, 1, 4] = (float?)3.8600000000000D;
			data[4, 1, 5] = (float?)3.1500000000000D;

			data[4, 2, 0] = (float?)19.0D;
			data[4, 2, 1] = (float?)3.3900000000000D;
			data[4, 2, 2] = (float?)3.6400000000000D;
			data[4, 2, 3] = (float?)3.8700000000000D;
			data[4, 2, 4] = (float?)4.02000D;
			data[4, 2, 5] = (float?)3.2900000000000D;

			data[4, 3, 0] = (float?)22.0D;
			data[4, 3, 1] = (float?)3.5000000000000D;
			data[4, 3, 2] = (float?)3.7600000000000D;
			data[4, 3, 3] = (float?)4.00000D;
			data[4, 3, 4] = (float?)4.16000D;
			data[4, 3, 5] = (float?)3.4000000000000D;

			// Every one of the 120 cells has been written above, so Data receives an array with no
			// null elements.
			this.Data = data;
		}
	}
}
