/*
 * Two capacity tables are built, each a 5×4×6 nullable float grid that a TableBase subclass fills
 * cell by cell in its constructor and then publishes through Data. Every slab along the first
 * index has the same layout: its row 0 is a header row, its column 0 is a header column, and the
 * remaining 3×5 cells hold the body values. Both classes use identical header values and differ
 * only in the body.
 */
namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Has no members of its own beyond the constructor, so everything it provides comes from
	/// TableBase's Comment and Data once construction ends.
	/// </summary>
	internal class SensibleHeatCapacityU_140PE1E5_8xS_140PT1E5 : TableBase
	{
		public SensibleHeatCapacityU_140PE1E5_8xS_140PT1E5()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// The dimensions are 5 slabs, 4 rows and 6 columns, and every one of the 120 cells is
			// assigned below, so no cell stays null even though the element type allows it.
			float?[,,] data = new float?[5, 4, 6];
// Cell [i,0,0] is the only header cell that changes between slabs (23, 25, 27, 29, 32 for i =
// 0..4), so it is what tells the slabs apart; the rest of row 0 repeats 25, 30, 35, 40, 46 in
// every slab.
data[0, 0, 0] = 23;
data[0, 0, 1] = 25;
data[0, 0, 2] = 30;
data[0, 0, 3] = 35;
data[0, 0, 4] = 40;
data[0, 0, 5] = 46;
// Column 0 of rows 1 to 3 repeats 16, 19, 22 in every slab, and those cells label the body rows.
data[0, 1, 0] = 16;
// A body cell is read against three headers; for example, [2,2,3] = 11 sits in the slab marked 27,
// the row marked 19 and the column marked 35.
data[0, 1, 1] = 10.1f;
data[0, 1, 2] = 10.1f;
data[0, 1, 3] = 9.8f;
data[0, 1, 4] = 9.5f;
data[0, 1, 5] = 7.9f;
data[0, 2, 0] = 19;
data[0, 2, 1] = 7.9f;
data[0, 2, 2] = 7.9f;
data[0, 2, 3] = 7.6f;
data[0, 2, 4] = 7.3f;
data[0, 2, 5] = 5.7f;
data[0, 3, 0] = 22;
data[0, 3, 1] = 5.7f;
data[0, 3, 2] = 5.6f;
data[0, 3, 3] = 5.5f;
data[0, 3, 4] = 5;
data[0, 3, 5] = 3.7f;
// The second slab repeats the same headers except its corner, which is 25.
data[1, 0, 0] = 25;
data[1, 0, 1] = 25;
data[1, 0, 2] = 30;
data[1, 0, 3] = 35;
data[1, 0, 4] = 40;
data[1, 0, 5] = 46;
data[1, 1, 0] = 16;
data[1, 1, 1] = 11.8f;
data[1, 1, 2] = 11.8f;
data[1, 1, 3] = 11.5f;
data[1, 1, 4] = 11.3f;
data[1, 1, 5] = 9.5f;
data[1, 2, 0] = 19;
data[1, 2, 1] = 9.6f;
data[1, 2, 2] = 9.6f;
data[1, 2, 3] = 9.2f;
data[1, 2, 4] = 8.9f;
data[1, 2, 5] = 7.3f;
data[1, 3, 0] = 22;
data[1, 3, 1] = 7.3f;
data[1, 3, 2] = 7.3f;
data[1, 3, 3] = 7;
data[1, 3, 4] = 6.7f;
data[1, 3, 5] = 5.2f;
data[2, 0, 0] = 27;
data[2, 0, 1] = 25;
data[2, 0, 2] = 30;
data[2, 0, 3] = 35;
data[2, 0, 4] = 40;
data[2, 0, 5] = 46;
data[2, 1, 0] = 16;
data[2, 1, 1] = 13.7f;
data[2, 1, 2] = 13.8f;
data[2, 1, 3] = 13.3f;
data[2, 1, 4] = 13.1f;
data[2, 1, 5] = 9.9f;
data[2, 2, 0] = 19;
data[2, 2, 1] = 11.4f;
data[2, 2, 2] = 11.3f;
data[2, 2, 3] = 11;
data[2, 2, 4] = 10.6f;
data[2, 2, 5] = 9;
data[2, 3, 0] = 22;
data[2, 3, 1] = 9.1f;
data[2, 3, 2] = 9.1f;
data[2, 3, 3] = 8.8f;
data[2, 3, 4] = 8.4f;
data[2, 3, 5] = 6.8f;
data[3, 0, 0] = 29;
data[3, 0, 1] = 25;
data[3, 0, 2] = 30;
data[3, 0, 3] = 35;
data[3, 0, 4] = 40;
data[3, 0, 5] = 46;
data[3, 1, 0] = 16;
data[3, 1, 1] = 15.3f;
data[3, 1, 2] = 15.3f;
data[3, 1, 3] = 14.7f;
data[3, 1, 4] = 13.7f;
data[3, 1, 5] = 10;
data[3, 2, 0] = 19;
data[3, 2, 1] = 13;
data[3, 2, 2] = 13.1f;
data[3, 2, 3] = 12.6f;
data[3, 2, 4] = 12.3f;
data[3, 2, 5] = 10.6f;
data[3, 3, 0] = 22;
data[3, 3, 1] = 10.7f;
data[3, 3, 2] = 10.8f;
data[3, 3, 3] = 10.4f;
data[3, 3, 4] = 10;
data[3, 3, 5] = 8.3f;
data[4, 0, 0] = 32;
data[4, 0, 1] = 25;
data[4, 0, 2] = 30;
data[4, 0, 3] = 35;
data[4, 0, 4] = 40;
data[4, 0, 5] = 46;
data[4, 1, 0] = 16;
data[4, 1, 1] = 15.5f;
data[4, 1, 2] = 15.5f;
data[4, 1, 3] = 14.9f;
data[4, 1, 4] = 13.9f;
data[4, 1, 5] = 10.2f;
data[4, 2, 0] = 19;
data[4, 2, 1] = 13.1f;
data[4, 2, 2] = 13.2f;
data[4, 2, 3] = 12.8f;
data[4, 2, 4] = 12.5f;
data[4, 2, 5] = 10.8f;
data[4, 3, 0] = 22;
data[4, 3, 1] = 10.9f;
data[4, 3, 2] = 11;
data[4, 3, 3] = 10.6f;
data[4, 3, 4] = 10.2f;
data[4, 3, 5] = 8.4f;
// The grid is handed to Data only after every cell is written, so Data never holds a partly filled
// table.
Data = data; 
		}
	}
	/// <summary>
	/// Uses the same dimensions, corner values and row and column headers as the class above, so
	/// only the body cells differ; editing one table's headers without the other breaks that match.
	/// </summary>
	internal class SensibleHeatCapacityU_140PE1E5_8xS_140PT2E5 : TableBase
	{
		public SensibleHeatCapacityU_140PE1E5_8xS_140PT2E5()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Same 5×4×6 shape and the same fill order as the first table, and again every cell is
			// assigned.
			float?[,,] data = new float?[5, 4, 6];
data[0, 0, 0] = 23;
data[0, 0, 1] = 25;
data[0, 0, 2] = 30;
data[0, 0, 3] = 35;
data[0, 0, 4] = 40;
data[0, 0, 5] = 46;
data[0, 1, 0] = 16;
data[0, 1, 1] = 9.6f;
data[0, 1, 2] = 9.6f;
data[0, 1, 3] = 9.3f;
data[0, 1, 4] = 9;
data[0, 1, 5] = 7.5f;
data[0, 2, 0] = 19;
data[0, 2, 1] = 7.5f;
data[0, 2, 2] = 7.5f;
data[0, 2, 3] = 7.2f;
data[0, 2, 4] = 6.9f;
data[0, 2, 5] = 5.4f;
data[0, 3, 0] = 22;
data[0, 3, 1] = 5.5f;
data[0, 3, 2] = 5.4f;
data[0, 3, 3] = 5.3f;
data[0, 3, 4] = 4.8f;
data[0, 3, 5] = 3.5f;
data[1, 0, 0] = 25;
data[1, 0, 1] = 25;
data[1, 0, 2] = 30;
data[1, 0, 3] = 35;
data[1, 0, 4] = 40;
data[1, 0, 5] = 46;
data[1, 1, 0] = 16;
data[1, 1, 1] = 11.3f;
data[1, 1, 2] = 11.3f;
data[1, 1, 3] = 11;
data[1, 1, 4] = 10.7f;
data[1, 1, 5] = 9.1f;
data[1, 2, 0] = 19;
data[1, 2, 1] = 9.2f;
data[1, 2, 2] = 9.1f;
data[1, 2, 3] = 8.8f;
data[1, 2, 4] = 8.5f;
data[1, 2, 5] = 7;
data[1, 3, 0] = 22;
data[1, 3, 1] = 6.9f;
data[1, 3, 2] = 7;
data[1, 3, 3] = 6.7f;
data[1, 3, 4] = 6.4f;
data[1, 3, 5] = 4.9f;
data[2, 0, 0] = 27;
data[2, 0, 1] = 25;
data[2, 0, 2] = 30;
data[2, 0, 3] = 35;
data[2, 0, 4] = 40;
data[2, 0, 5] = 46;
data[2, 1, 0] = 16;
data[2, 1, 1] = 13;
data[2, 1, 2] = 13.1f;
data[2, 1, 3] = 12.7f;
data[2, 1, 4] = 12.5f;
data[2, 1, 5] = 9.4f;
data[2, 2, 0] = 19;
data[2, 2, 1] = 10.9f;
data[2, 2, 2] = 10.8f;
data[2, 2, 3] = 10.4f;
data[2, 2, 4] = 10.2f;
data[2, 2, 5] = 8.6f;
data[2, 3, 0] = 22;
data[2, 3, 1] = 8.6f;
data[2, 3, 2] = 8.7f;
data[2, 3, 3] = 8.4f;
data[2, 3, 4] = 8;
data[2, 3, 5] = 6.5f;
data[3, 0, 0] = 29;
data[3, 0, 1] = 25;
data[3, 0, 2] = 30;
data[3, 0, 3] = 35;
data[3, 0, 4] = 40;
data[3, 0, 5] = 46;
data[3, 1, 0] = 16;
data[3, 1, 1] = 14.6f;
data[3, 1, 2] = 14.6f;
data[3, 1, 3] = 14.1f;
data[3, 1, 4] = 13.1f;
data[3, 1, 5] = 9.6f;
data[3, 2, 0] = 19;
data[3, 2, 1] = 12.3f;
data[3, 2, 2] = 12.4f;
data[3, 2, 3] = 12;
data[3, 2, 4] = 11.8f;
data[3, 2, 5] = 10.1f;
data[3, 3, 0] = 22;
data[3, 3, 1] = 10.2f;
data[3, 3, 2] = 10.3f;
data[3, 3, 3] = 10;
data[3, 3, 4] = 9.5f;
data[3, 3, 5] = 7.9f;
data[4, 0, 0] = 32;
data[4, 0, 1] = 25;
data[4, 0, 2] = 30;
data[4, 0, 3] = 35;
data[4, 0, 4] = 40;
data[4, 0, 5] = 46;
data[4, 1, 0] = 16;
data[4, 1, 1] = 14.8f;
data[4, 1, 2] = 14.8f;
data[4, 1, 3] = 14.3f;
data[4, 1, 4] = 13.2f;
data[4, 1, 5] = 9.7f;
data[4, 2, 0] = 19;
data[4, 2, 1] = 12.5f;
data[4, 2, 2] = 12.6f;
data[4, 2, 3] = 12.1f;
data[4, 2, 4] = 11.9f;
data[4, 2, 5] = 10.2f;
data[4, 3, 0] = 22;
data[4, 3, 1] = 10.4f;
data[4, 3, 2] = 10.5f;
data[4, 3, 3] = 10.1f;
data[4, 3, 4] = 9.7f;
data[4, 3, 5] = 8f;
// As in the first table, the fully filled grid is assigned to Data as the constructor's final
// step.
Data = data; 
		}
	}
}
