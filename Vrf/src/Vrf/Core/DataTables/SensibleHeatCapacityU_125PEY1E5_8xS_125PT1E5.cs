/*
 * Builds a fixed 5×4×6 grid of nullable float constants and passes it to the inherited Data
 * member, with a source note in the inherited Comment. Each of the five outer slices has the same
 * layout: cell [s,0,0] rises by slice (23, 25, 27, 29, 32), cells [s,0,1..5] repeat 25, 30, 35,
 * 40, 43, and rows 1 to 3 open with 16, 19 and 22 before five more values.
 */
namespace Vrf.Core.DataTables
{
	internal class SensibleHeatCapacityU_125PEY1E5_8xS_125PT1E5 : TableBase
	{
		public SensibleHeatCapacityU_125PEY1E5_8xS_125PT1E5()
		{
            Comment = "FROM FILE SM830211-05_captables.pdf";
			// The sizes must cover every index written below, since any write past [4,3,5] throws
			// IndexOutOfRangeException. All 120 cells are assigned, so none stays null.
			float?[,,] table = new float?[5,4,6];

			table[0,0,0] = 23f;
			table[0,0,1] = 25f;
			table[0,0,2] = 30f;
			table[0,0,3] = 35f;
			table[0,0,4] = 40f;
			table[0,0,5] = 43f;
			// Along a row the values fall as the column goes from 1 to 5 (9.2, 9.1, 8.8, 7.4, 4.6
			// here), and down rows 1 to 3 they fall at each column (9.2, 7.1, 5).
			table[0,1,0] = 16f;
			table[0,1,1] = 9.2f;
			table[0,1,2] = 9.1f;
			table[0,1,3] = 8.8f;
			table[0,1,4] = 7.4f;
			table[0,1,5] = 4.6f;
			table[0,2,0] = 19f;
			table[0,2,1] = 7.1f;
			table[0,2,2] = 7f;
			table[0,2,3] = 6.8f;
			table[0,2,4] = 5.6f;
			table[0,2,5] = 3.4f;
			table[0,3,0] = 22f;
			table[0,3,1] = 5f;
			table[0,3,2] = 4.9f;
			table[0,3,3] = 4.7f;
			table[0,3,4] = 3.8f;
			table[0,3,5] = 2.1f;

			// Later slices change only cell [s,0,0] and the inner values, which grow with the
			// slice; [s,1,1] runs 9.2, 11, 12.6, 13.6, 13.8.
			table[1,0,0] = 25f;
			table[1,0,1] = 25f;
			table[1,0,2] = 30f;
			table[1,0,3] = 35f;
			table[1,0,4] = 40f;
			table[1,0,5] = 43f;
			table[1,1,0] = 16f;
			table[1,1,1] = 11f;
			table[1,1,2] = 10.6f;
			table[1,1,3] = 10.4f;
			table[1,1,4] = 8.8f;
			table[1,1,5] = 5.4f;
			table[1,2,0] = 19f;
			table[1,2,1] = 8.7f;
			table[1,2,2] = 8.5f;
			table[1,2,3] = 8.3f;
			table[1,2,4] = 6.9f;
			table[1,2,5] = 4.3f;
			table[1,3,0] = 22f;
			table[1,3,1] = 6.6f;
			table[1,3,2] = 6.5f;
			table[1,3,3] = 6.2f;
			table[1,3,4] = 5.1f;
			table[1,3,5] = 3f;

			table[2,0,0] = 27f;
			table[2,0,1] = 25f;
			table[2,0,2] = 30f;
			table[2,0,3] = 35f;
			table[2,0,4] = 40f;
			table[2,0,5] = 43f;
			table[2,1,0] = 16f;
			table[2,1,1] = 12.6f;
			table[2,1,2] = 12.4f;
			table[2,1,3] = 12.1f;
			table[2,1,4] = 10.2f;
			table[2,1,5] = 5.6f;
			table[2,2,0] = 19f;
			table[2,2,1] = 10.4f;
			table[2,2,2] = 10.2f;
			table[2,2,3] = 9.9f;
			table[2,2,4] = 8.4f;
			table[2,2,5] = 5.4f;
			table[2,3,0] = 22f;
			table[2,3,1] = 8.3f;
			table[2,3,2] = 8.1f;
			table[2,3,3] = 7.9f;
			table[2,3,4] = 6.5f;
			table[2,3,5] = 3.9f;

			table[3,0,0] = 29f;
			table[3,0,1] = 25f;
			table[3,0,2] = 30f;
			table[3,0,3] = 35f;
			table[3,0,4] = 40f;
			table[3,0,5] = 43f;
			table[3,1,0] = 16f;
			table[3,1,1] = 13.6f;
			table[3,1,2] = 13.2f;
			table[3,1,3] = 12.8f;
			table[3,1,4] = 10.3f;
			table[3,1,5] = 5.7f;
			table[3,2,0] = 19f;
			table[3,2,1] = 12f;
			table[3,2,2] = 11.7f;
			table[3,2,3] = 11.4f;
			table[3,2,4] = 9.7f;
			table[3,2,5] = 6.1f;
			table[3,3,0] = 22f;
			table[3,3,1] = 9.8f;
			table[3,3,2] = 9.7f;
			table[3,3,3] = 9.4f;
			table[3,3,4] = 7.8f;
			table[3,3,5] = 4.9f;

			table[4,0,0] = 32f;
			table[4,0,1] = 25f;
			table[4,0,2] = 30f;
			table[4,0,3] = 35f;
			table[4,0,4] = 40f;
			table[4,0,5] = 43f;
			table[4,1,0] = 16f;
			table[4,1,1] = 13.8f;
			table[4,1,2] = 13.4f;
			table[4,1,3] = 13f;
			table[4,1,4] = 10.5f;
			table[4,1,5] = 5.8f;
			table[4,2,0] = 19f;
			table[4,2,1] = 12.2f;
			table[4,2,2] = 11.8f;
			table[4,2,3] = 11.6f;
			table[4,2,4] = 9.8f;
			table[4,2,5] = 6.1f;
			table[4,3,0] = 22f;
			table[4,3,1] = 10f;
			table[4,3,2] = 9.8f;
			table[4,3,3] = 9.5f;
			table[4,3,4] = 8f;
			table[4,3,5] = 5f;

			// Assigned only after every cell is set.
			Data = table;
		}
	}
}
