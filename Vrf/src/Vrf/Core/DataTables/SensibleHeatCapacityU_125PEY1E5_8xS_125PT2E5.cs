/*
 * Fills a 5×4×6 nullable float grid with the same layout and fixed values as
 * SensibleHeatCapacityU_125PEY1E5_8xS_125PT1E5: per-slice leading values 23 to 32, the run 25 to
 * 43 in row 0, and row openers 16, 19 and 22. Only the inner values differ, and the grid goes to
 * the inherited Data member.
 */
namespace Vrf.Core.DataTables
{
	internal class SensibleHeatCapacityU_125PEY1E5_8xS_125PT2E5 : TableBase
	{
		public SensibleHeatCapacityU_125PEY1E5_8xS_125PT2E5()
		{
            Comment = "FROM FILE SM830211-05_captables.pdf";
			// All 120 cells are assigned below, so no entry is left null.
			float?[,,] table = new float?[5,4,6];

			table[0,0,0] = 23f;
			table[0,0,1] = 25f;
			table[0,0,2] = 30f;
			table[0,0,3] = 35f;
			table[0,0,4] = 40f;
			table[0,0,5] = 43f;
			table[0,1,0] = 16f;
			// Against the other table, columns 1 to 4 here are slightly lower (9.1 against 9.2 at
			// [0,1,1]) while column 5 is higher (6.3 against 4.6 at [0,1,5]).
			table[0,1,1] = 9.1f;
			table[0,1,2] = 8.9f;
			table[0,1,3] = 8.6f;
			table[0,1,4] = 7.2f;
			table[0,1,5] = 6.3f;
			table[0,2,0] = 19f;
			table[0,2,1] = 7f;
			table[0,2,2] = 6.8f;
			table[0,2,3] = 6.6f;
			table[0,2,4] = 5.5f;
			table[0,2,5] = 4.5f;
			table[0,3,0] = 22f;
			// A row need not fall strictly: [0,3,1] and [0,3,2] are both 4.9.
			table[0,3,1] = 4.9f;
			table[0,3,2] = 4.9f;
			table[0,3,3] = 4.6f;
			table[0,3,4] = 3.8f;
			table[0,3,5] = 2.8f;

			table[1,0,0] = 25f;
			table[1,0,1] = 25f;
			table[1,0,2] = 30f;
			table[1,0,3] = 35f;
			table[1,0,4] = 40f;
			table[1,0,5] = 43f;
			table[1,1,0] = 16f;
			table[1,1,1] = 10.8f;
			table[1,1,2] = 10.4f;
			table[1,1,3] = 10.2f;
			table[1,1,4] = 8.6f;
			table[1,1,5] = 7.3f;
			table[1,2,0] = 19f;
			table[1,2,1] = 8.6f;
			table[1,2,2] = 8.3f;
			table[1,2,3] = 8.1f;
			table[1,2,4] = 6.7f;
			table[1,2,5] = 5.8f;
			table[1,3,0] = 22f;
			table[1,3,1] = 6.5f;
			table[1,3,2] = 6.3f;
			table[1,3,3] = 6.1f;
			table[1,3,4] = 5f;
			table[1,3,5] = 4f;

			table[2,0,0] = 27f;
			table[2,0,1] = 25f;
			table[2,0,2] = 30f;
			table[2,0,3] = 35f;
			table[2,0,4] = 40f;
			table[2,0,5] = 43f;
			table[2,1,0] = 16f;
			table[2,1,1] = 12.4f;
			table[2,1,2] = 12.1f;
			table[2,1,3] = 11.8f;
			table[2,1,4] = 10f;
			// Column 5 stays well above the other table's value in every slice, e.g. 7.6 against
			// 5.6 at [2,1,5].
			table[2,1,5] = 7.6f;
			table[2,2,0] = 19f;
			table[2,2,1] = 10.2f;
			table[2,2,2] = 10f;
			table[2,2,3] = 9.7f;
			table[2,2,4] = 8.2f;
			table[2,2,5] = 7.2f;
			table[2,3,0] = 22f;
			table[2,3,1] = 8.2f;
			table[2,3,2] = 7.9f;
			table[2,3,3] = 7.8f;
			table[2,3,4] = 6.4f;
			table[2,3,5] = 5.3f;

			table[3,0,0] = 29f;
			table[3,0,1] = 25f;
			table[3,0,2] = 30f;
			table[3,0,3] = 35f;
			table[3,0,4] = 40f;
			table[3,0,5] = 43f;
			table[3,1,0] = 16f;
			table[3,1,1] = 13.3f;
			table[3,1,2] = 12.9f;
			table[3,1,3] = 12.6f;
			table[3,1,4] = 10.1f;
			table[3,1,5] = 7.6f;
			table[3,2,0] = 19f;
			table[3,2,1] = 11.8f;
			table[3,2,2] = 11.4f;
			table[3,2,3] = 11.2f;
			table[3,2,4] = 9.5f;
			table[3,2,5] = 8.1f;
			table[3,3,0] = 22f;
			table[3,3,1] = 9.7f;
			table[3,3,2] = 9.5f;
			table[3,3,3] = 9.2f;
			table[3,3,4] = 7.7f;
			table[3,3,5] = 6.7f;

			table[4,0,0] = 32f;
			table[4,0,1] = 25f;
			table[4,0,2] = 30f;
			table[4,0,3] = 35f;
			table[4,0,4] = 40f;
			table[4,0,5] = 43f;
			table[4,1,0] = 16f;
			table[4,1,1] = 13.5f;
			table[4,1,2] = 13.1f;
			table[4,1,3] = 12.7f;
			table[4,1,4] = 10.3f;
			table[4,1,5] = 7.7f;
			table[4,2,0] = 19f;
			table[4,2,1] = 11.9f;
			table[4,2,2] = 11.6f;
			table[4,2,3] = 11.3f;
			table[4,2,4] = 9.6f;
			table[4,2,5] = 8.3f;
			// The last slice's row 3 ends at 6.8 where the other table has 5.
			table[4,3,0] = 22f;
			table[4,3,1] = 9.8f;
			table[4,3,2] = 9.6f;
			table[4,3,3] = 9.3f;
			table[4,3,4] = 7.8f;
			table[4,3,5] = 6.8f;

			// Set only once the grid is complete.
			Data = table;
		}
	}
}
