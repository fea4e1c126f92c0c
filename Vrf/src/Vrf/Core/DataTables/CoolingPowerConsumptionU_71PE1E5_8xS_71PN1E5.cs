/*
 * Builds one fixed lookup table: the constructor stores a source note in Comment and passes a
 * five-block float? array to Data, with no inputs or computation.
 */
using System.Windows.Forms;

namespace Vrf.Core.DataTables {
	class CoolingPowerConsumptionU_71PE1E5_8xS_71PN1E5 : TableBase {
		public CoolingPowerConsumptionU_71PE1E5_8xS_71PN1E5() {
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// The shape is [5,4,6]. In each block, row 0 holds the block's own leading value (23
			// to 32) followed by five column keys. Rows 1–3 each hold a row key (16, 19, 22)
			// followed by five readings; for example, [0,1,2] = 2.5 sits under key 30.
			float?[,,] lst = new float?[,,]{
				/* ROW # 0 */
				{
					{23f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.34f, 2.5f, 2.69f, 2.67f, 2.28f},
					{19f, 2.42f, 2.59f, 2.75f, 2.7f, 2.31f},
					{22f, 2.53f, 2.68f, 2.83f, 2.72f, 2.34f}
				},
				/* ROW # 1 */
				{
					{25f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.34f, 2.5f, 2.69f, 2.67f, 2.28f},
					{19f, 2.42f, 2.59f, 2.75f, 2.7f, 2.31f},
					{22f, 2.53f, 2.68f, 2.83f, 2.72f, 2.34f}
				},
				/* ROW # 2 */
				{
					{27f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.34f, 2.5f, 2.69f, 2.67f, 2.28f},
					{19f, 2.42f, 2.59f, 2.75f, 2.7f, 2.31f},
					{22f, 2.53f, 2.68f, 2.83f, 2.72f, 2.34f}
				},
				/* ROW # 3 */
				{
					{29f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.34f, 2.5f, 2.69f, 2.67f, 2.28f},
					{19f, 2.42f, 2.59f, 2.75f, 2.7f, 2.31f},
					{22f, 2.53f, 2.68f, 2.83f, 2.72f, 2.34f}
				},
				/* ROW # 4 */
				{
					{32f, 25f, 30f, 35f, 40f, 46f},
					{16f, 2.34f, 2.5f, 2.69f, 2.67f, 2.28f},
					{19f, 2.42f, 2.59f, 2.75f, 2.7f, 2.31f},
					{22f, 2.53f, 2.68f, 2.83f, 2.72f, 2.34f}
				}
			};
			// The keys stay inside the array, in row 0 and column 0 of every block, and are not
			// held in separate fields.
			Data = lst;
		}
	}
}
