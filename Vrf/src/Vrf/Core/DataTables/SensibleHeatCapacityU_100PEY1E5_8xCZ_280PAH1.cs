/*
 * Builds a second lookup table with the same 5×4×6 grid layout and passes it to TableBase. Comment
 * and Data are set in the constructor. Slice keys are at [s,0,0], column headers are in row 0, row
 * headers are in column 0, and values fill the remaining cells. It differs from the previous table
 * only in its last column header and its values.
 */
namespace Vrf.Core.DataTables
{
	class SensibleHeatCapacityU_100PEY1E5_8xCZ_280PAH1 : TableBase
	{
		public SensibleHeatCapacityU_100PEY1E5_8xCZ_280PAH1()
		{
			this.Comment = "FROM FILE SM830211-05_captables.pdf";
			// All 120 cells are assigned, so none remains null.
			float?[, ,] data = new float?[5, 4, 6];
			// Slice keys again run 23, 25, 27, 29 and 32 across the five slices.
			data[0, 0, 0] = 23;
			data[0, 0, 1] = 25;
			data[0, 0, 2] = 30;
			data[0, 0, 3] = 35;
			data[0, 0, 4] = 40;
			// The last column header here is 43, not 46. Any reader that compares tables column by
			// column sees a different top value.
			data[0, 0, 5] = 43;
			// Row headers are 16, 19 and 22 in every slice.
			data[0, 1, 0] = 16;
			// Along each row the values fall as the column header rises. The drop is steepest into
			// the last column: in slice 0, row 1, it goes from 7.2 to 4.4.
			data[0, 1, 1] = 8.9f;
			data[0, 1, 2] = 8.5f;
			data[0, 1, 3] = 8.2f;
			data[0, 1, 4] = 7.2f;
			data[0, 1, 5] = 4.4f;
			data[0, 2, 0] = 19;
			data[0, 2, 1] = 6.7f;
			data[0, 2, 2] = 6.3f;
			data[0, 2, 3] = 6.1f;
			data[0, 2, 4] = 5.4f;
			data[0, 2, 5] = 3;
			data[0, 3, 0] = 22;
			data[0, 3, 1] = 4.5f;
			data[0, 3, 2] = 4.3f;
			data[0, 3, 3] = 4;
			data[0, 3, 4] = 3.5f;
			data[0, 3, 5] = 1.8f;
			data[1, 0, 0] = 25;
			data[1, 0, 1] = 25;
			data[1, 0, 2] = 30;
			data[1, 0, 3] = 35;
			data[1, 0, 4] = 40;
			data[1, 0, 5] = 43;
			data[1, 1, 0] = 16;
			data[1, 1, 1] = 10.7f;
			data[1, 1, 2] = 10.2f;
			data[1, 1, 3] = 9.8f;
			data[1, 1, 4] = 8.7f;
			data[1, 1, 5] = 4.6f;
			data[1, 2, 0] = 19;
			data[1, 2, 1] = 8.3f;
			data[1, 2, 2] = 7.9f;
			data[1, 2, 3] = 7.7f;
			data[1, 2, 4] = 6.8f;
			data[1, 2, 5] = 4;
			data[1, 3, 0] = 22;
			data[1, 3, 1] = 6.2f;
			data[1, 3, 2] = 5.9f;
			data[1, 3, 3] = 5.6f;
			data[1, 3, 4] = 4.8f;
			data[1, 3, 5] = 2.7f;
			data[2, 0, 0] = 27;
			data[2, 0, 1] = 25;
			data[2, 0, 2] = 30;
			data[2, 0, 3] = 35;
			data[2, 0, 4] = 40;
			data[2, 0, 5] = 43;
			data[2, 1, 0] = 16;
			data[2, 1, 1] = 11.9f;
			data[2, 1, 2] = 11.3f;
			data[2, 1, 3] = 10.8f;
			data[2, 1, 4] = 9.1f;
			data[2, 1, 5] = 4.8f;
			data[2, 2, 0] = 19;
			data[2, 2, 1] = 10.2f;
			data[2, 2, 2] = 9.7f;
			data[2, 2, 3] = 9.3f;
			data[2, 2, 4] = 8.4f;
			data[2, 2, 5] = 5.1f;
			data[2, 3, 0] = 22;
			data[2, 3, 1] = 7.9f;
			data[2, 3, 2] = 7.6f;
			data[2, 3, 3] = 7.2f;
			data[2, 3, 4] = 6.3f;
			data[2, 3, 5] = 3.8f;
			data[3, 0, 0] = 29;
			data[3, 0, 1] = 25;
			data[3, 0, 2] = 30;
			data[3, 0, 3] = 35;
			data[3, 0, 4] = 40;
			data[3, 0, 5] = 43;
			data[3, 1, 0] = 16;
			data[3, 1, 1] = 12.1f;
			data[3, 1, 2] = 11.5f;
			data[3, 1, 3] = 10.9f;
			data[3, 1, 4] = 9.3f;
			data[3, 1, 5] = 4.8f;
			data[3, 2, 0] = 19;
			data[3, 2, 1] = 11.9f;
			data[3, 2, 2] = 11.3f;
			data[3, 2, 3] = 10.9f;
			data[3, 2, 4] = 9.8f;
			data[3, 2, 5] = 5.2f;
			data[3, 3, 0] = 22;
			data[3, 3, 1] = 9.5f;
			data[3, 3, 2] = 9.1f;
			data[3, 3, 3] = 8.8f;
			data[3, 3, 4] = 7.8f;
			data[3, 3, 5] = 4.8f;
			// The last slice (key 32) holds the largest values in each row.
			data[4, 0, 0] = 32;
			data[4, 0, 1] = 25;
			data[4, 0, 2] = 30;
			data[4, 0, 3] = 35;
			data[4, 0, 4] = 40;
			data[4, 0, 5] = 43;
			data[4, 1, 0] = 16;
			data[4, 1, 1] = 12.3f;
			data[4, 1, 2] = 11.7f;
			data[4, 1, 3] = 11.1f;
			data[4, 1, 4] = 9.4f;
			data[4, 1, 5] = 4.9f;
			data[4, 2, 0] = 19;
			data[4, 2, 1] = 12.1f;
			data[4, 2, 2] = 11.5f;
			data[4, 2, 3] = 11;
			data[4, 2, 4] = 10;
			data[4, 2, 5] = 5.2f;
			data[4, 3, 0] = 22;
			data[4, 3, 1] = 9.6f;
			data[4, 3, 2] = 9.2f;
			data[4, 3, 3] = 8.9f;
			data[4, 3, 4] = 7.9f;
			data[4, 3, 5] = 4.8f;
			// The grid built above becomes the table's stored data.
			this.Data = data;

		}
	}
}
