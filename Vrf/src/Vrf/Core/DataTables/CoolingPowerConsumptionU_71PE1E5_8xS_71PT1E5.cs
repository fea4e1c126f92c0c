/*
 * Builds a fixed lookup table with the same [5,4,6] layout and keys as the table beside it, but
 * with its own readings.
 */
using System.Windows.Forms;

namespace Vrf.Core.DataTables {
	class CoolingPowerConsumptionU_71PE1E5_8xS_71PT1E5 : TableBase {
		public CoolingPowerConsumptionU_71PE1E5_8xS_71PT1E5() {
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Each block differs from the others only in the first cell of its row 0. The readings
			// in rows 1–3 repeat unchanged across all five blocks; for example, [3,2,1] = 2.33
			// belongs to row key 19 and column key 25.
			float?[,,] lst = new float?[,,]{
				/* ROW # 0 */
				{
					{23f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f},
					{19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f},
					{22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f}
				},
				/* ROW # 1 */
				{
					{25f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f},
					{19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f},
					{22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f}
				},
				/* ROW # 2 */
				{
					{27f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f},
					{19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f},
					{22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f}
				},
				/* ROW # 3 */
				{
					{29f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f},
					{19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f},
					{22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f}
				},
				/* ROW # 4 */
				{
					{32f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f},
					{19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f},
					{22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f}
				}
			};
			// Data takes the array as built, with the keys still in row 0 and column 0 of each
			// block.
			Data = lst;
		}
	}
}
