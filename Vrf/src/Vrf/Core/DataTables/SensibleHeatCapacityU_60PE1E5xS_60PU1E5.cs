/*
 * Fills a fixed grid of nullable floats in the constructor, then hands it to the inherited Data
 * member after setting the inherited Comment to the source document name. The grid is 5 slices of
 * 4 rows by 6 columns. Every one of its 120 cells gets a literal, so no cell is null once
 * construction ends.
 */
namespace Vrf.Core.DataTables {
	/// <summary>
	/// For module U_60PE1E5
	/// PE1000/1250xS (-N1)
	/// PU1000/1250E5
	/// 8-20HP
	/// Used for Sensible Heat Capacity
	/// In build-up 2,4,6
	/// </summary>
	class SensibleHeatCapacityU_60PE1E5xS_60PU1E5 : TableBase {
		/// <summary>
		/// For module U_60PE1E5
		/// PE1000/1250xS (-N1)
		/// PU1000/1250E5
		/// 8-20HP
		/// Used for Sensible Heat Capacity
		/// In build-up 2,4,6
		/// </summary>
		public SensibleHeatCapacityU_60PE1E5xS_60PU1E5() {
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Indexes are [slice, row, column] with ranges 0..4, 0..3 and 0..5; reading outside
			// them throws IndexOutOfRangeException.
			float?[,,] data = new float?[5,4,6];
			// Only cell [s,0,0] changes from slice to slice: 23, 25, 27, 29 and 32 for slices 0 to
			// 4. The rest of row 0 (25, 30, 35, 40, 46) and the rest of column 0 (16, 19, 22) are
			// the same in every slice.
			data[0, 0, 0] = 23f;	//1
			data[0, 0, 1] = 25f;	//1
			data[0, 0, 2] = 30f;	//1
			data[0, 0, 3] = 35f;	//1
			data[0, 0, 4] = 40f;	//1
			data[0, 0, 5] = 46f;	//1
			// Rows 1 to 3, columns 1 to 5 hold the values that vary per slice; for example [0,1,1]
			// is 5.9 here but 6.8 in slice 1.
			data[0, 1, 0] = 16f;	//1
			data[0, 1, 1] = 5.9f;	//1
			data[0, 1, 2] = 5.8f;	//1
			data[0, 1, 3] = 5.7f;	//1
			data[0, 1, 4] = 5.5f;	//1
			data[0, 1, 5] = 5.4f;	//1
			data[0, 2, 0] = 19f;	//1
			data[0, 2, 1] = 4.2f;	//1
			data[0, 2, 2] = 4.1f;	//1
			data[0, 2, 3] = 4f;	//1
			data[0, 2, 4] = 4f;	//1
			data[0, 2, 5] = 3.9f;	//1
			data[0, 3, 0] = 22f;	//1
			data[0, 3, 1] = 2.7f;	//1
			data[0, 3, 2] = 2.6f;	//1
			data[0, 3, 3] = 2.5f;	//1
			data[0, 3, 4] = 2.4f;	//1
			data[0, 3, 5] = 2.3f;	//1
			// The trailing tag is the slice index plus one, so "//2" marks slice 1.
			data[1, 0, 0] = 25f;	//2
			data[1, 0, 1] = 25f;	//2
			data[1, 0, 2] = 30f;	//2
			data[1, 0, 3] = 35f;	//2
			data[1, 0, 4] = 40f;	//2
			data[1, 0, 5] = 46f;	//2
			data[1, 1, 0] = 16f;	//2
			data[1, 1, 1] = 6.8f;	//2
			data[1, 1, 2] = 6.6f;	//2
			data[1, 1, 3] = 6.6f;	//2
			data[1, 1, 4] = 6.5f;	//2
			data[1, 1, 5] = 6.2f;	//2
			data[1, 2, 0] = 19f;	//2
			data[1, 2, 1] = 5.2f;	//2
			data[1, 2, 2] = 5.1f;	//2
			data[1, 2, 3] = 5f;	//2
			data[1, 2, 4] = 4.8f;	//2
			data[1, 2, 5] = 4.7f;	//2
			data[1, 3, 0] = 22f;	//2
			data[1, 3, 1] = 3.5f;	//2
			data[1, 3, 2] = 3.6f;	//2
			data[1, 3, 3] = 3.5f;	//2
			data[1, 3, 4] = 3.3f;	//2
			data[1, 3, 5] = 3.2f;	//2
			data[2, 0, 0] = 27f;	//3
			data[2, 0, 1] = 25f;	//3
			data[2, 0, 2] = 30f;	//3
			data[2, 0, 3] = 35f;	//3
			data[2, 0, 4] = 40f;	//3
			data[2, 0, 5] = 46f;	//3
			data[2, 1, 0] = 16f;	//3
			data[2, 1, 1] = 7.2f;	//3
			data[2, 1, 2] = 7f;		//3	
			data[2, 1, 3] = 6.8f;	//3
			data[2, 1, 4] = 6.6f;	//3
			data[2, 1, 5] = 6.2f;	//3
			data[2, 2, 0] = 19f;	//3
			data[2, 2, 1] = 6f;		//3
			data[2, 2, 2] = 6f;		//3
			data[2, 2, 3] = 5.9f;	//3
			data[2, 2, 4] = 5.7f;	//3
			data[2, 2, 5] = 5.7f;	//3
			data[2, 3, 0] = 22f;	//3
			data[2, 3, 1] = 4.5f;	//3
			data[2, 3, 2] = 4.4f;	//3
			data[2, 3, 3] = 4.3f;	//3
			data[2, 3, 4] = 4.1f;	//3
			data[2, 3, 5] = 4.1f;	//3
			data[3, 0, 0] = 29f;	//4
			data[3, 0, 1] = 25f;	//4
			data[3, 0, 2] = 30f;	//4
			data[3, 0, 3] = 35f;	//4
			data[3, 0, 4] = 40f;	//4
			data[3, 0, 5] = 46f;	//4
			// Row 1 (7.2, 7, 6.8, 6.6, 6.2) is identical in slices 2, 3 and 4.
			data[3, 1, 0] = 16f;	//4
			data[3, 1, 1] = 7.2f;	//4
			data[3, 1, 2] = 7f;		//4
			data[3, 1, 3] = 6.8f;	//4
			data[3, 1, 4] = 6.6f;	//4
			data[3, 1, 5] = 6.2f;	//4
			data[3, 2, 0] = 19f;	//4
			data[3, 2, 1] = 6.9f;	//4
			data[3, 2, 2] = 6.8f;	//4
			data[3, 2, 3] = 6.9f;	//4
			data[3, 2, 4] = 6.7f;	//4
			data[3, 2, 5] = 6.5f;	//4
			data[3, 3, 0] = 22f;	//4
			data[3, 3, 1] = 5.4f;	//4
			data[3, 3, 2] = 5.3f;	//4
			data[3, 3, 3] = 5.3f;	//4
			data[3, 3, 4] = 5.1f;	//4
			data[3, 3, 5] = 5f;		//4
			// Slice 4 matches slice 3 cell for cell except [4,0,0], which is 32 instead of 29.
			data[4, 0, 0] = 32f;	//5
			data[4, 0, 1] = 25f;	//5
			data[4, 0, 2] = 30f;	//5
			data[4, 0, 3] = 35f;	//5
			data[4, 0, 4] = 40f;	//5
			data[4, 0, 5] = 46f;	//5
			data[4, 1, 0] = 16f;	//5
			data[4, 1, 1] = 7.2f;	//5
			data[4, 1, 2] = 7f;		//5
			data[4, 1, 3] = 6.8f;	//5
			data[4, 1, 4] = 6.6f;	//5
			data[4, 1, 5] = 6.2f;	//5
			data[4, 2, 0] = 19f;	//5
			data[4, 2, 1] = 6.9f;	//5
			data[4, 2, 2] = 6.8f;	//5
			data[4, 2, 3] = 6.9f;	//5
			data[4, 2, 4] = 6.7f;	//5
			data[4, 2, 5] = 6.5f;	//5
			data[4, 3, 0] = 22f;	//5
			data[4, 3, 1] = 5.4f;	//5
			data[4, 3, 2] = 5.3f;	//5
			data[4, 3, 3] = 5.3f;	//5
			data[4, 3, 4] = 5.1f;	//5
			data[4, 3, 5] = 5f;		//5

			// Only this assignment makes the filled grid visible through the inherited member.
			Data = data;
		}
	}
}
