/*
 * Builds a 5-by-4-by-6 grid of nullable floats from literals and hands it to the inherited Data
 * member, after setting the inherited Comment to the source document name. All 120 cells are
 * assigned, so none stays null. The layout matches SensibleHeatCapacityU_60PE1E5xS_60PU1E5, but
 * row 0 ends in 43 instead of 46 and the inner values differ.
 */
namespace Vrf.Core.DataTables {
	/// <summary>
	/// For module U_60PE1E5
	/// E1000/1250(-N1)
	/// 8-20HP
	/// Used for Total and Sensible Heat Capacity in cooling, ind%(?)
	/// Data is in reverse form the modules data
	/// </summary>
	class SensibleHeatCapacityU_60PEY1E5xCZ_280PAH1 : TableBase {
		/// <summary>
		/// For module U_60PEY1E5xCZ_280PAH1
		/// E1000/1250(-N1)
		/// 8-20HP
		/// Used for Total and Sensible Heat Capacity in cooling, ind%(?)
		/// Data is in reverse form the modules data
		/// </summary>
		public SensibleHeatCapacityU_60PEY1E5xCZ_280PAH1() {
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Indexes are [slice, row, column]; reading outside 0..4, 0..3 or 0..5 throws
			// IndexOutOfRangeException.
			float?[,,] data = new float?[5, 4, 6];
			// Cell [s,0,0] is the only one that changes per slice: 23, 25, 27, 29 and 32 for
			// slices 0 to 4. The rest of row 0 (25, 30, 35, 40, 43) and of column 0 (16, 19, 22)
			// repeats in every slice.
			data[0, 0, 0] = 23f;	//1.1	
			data[0, 0, 1] = 25f;	//1.1	
			data[0, 0, 2] = 30f;	//1.1	
			data[0, 0, 3] = 35f;	//1.1	
			data[0, 0, 4] = 40f;	//1.1	
			// This position holds 43 in every slice, where the other table holds 46.
			data[0, 0, 5] = 43f;	//1.1	
			data[0, 1, 0] = 16f;	//1.1	
			// In every inner row of every slice, the drop from column 3 to column 4 is the largest
			// step; here the row runs 5.9, 5.8, 5.6, 4.7, 4.4, so the steps are 0.1, 0.2, 0.9 and
			// 0.3.
			data[0, 1, 1] = 5.9f;	//1.1	
			data[0, 1, 2] = 5.8f;	//1.1	
			data[0, 1, 3] = 5.6f;	//1.1	
			data[0, 1, 4] = 4.7f;	//1.1	
			data[0, 1, 5] = 4.4f;	//1.1	
			data[0, 2, 0] = 19f;	//1.1	
			data[0, 2, 1] = 4.3f;	//1.1	
			data[0, 2, 2] = 4.2f;	//1.1	
			data[0, 2, 3] = 4.1f;	//1.1	
			data[0, 2, 4] = 3.5f;	//1.1	
			data[0, 2, 5] = 3.2f;	//1.1	
			data[0, 3, 0] = 22f;	//1.1	
			data[0, 3, 1] = 2.8f;	//1.1	
			data[0, 3, 2] = 2.7f;	//1.1	
			data[0, 3, 3] = 2.6f;	//1.1	
			data[0, 3, 4] = 2.2f;	//1.1	
			data[0, 3, 5] = 2f;		//1.1	
			// The tag's first number is the slice index plus one, so "2.1" marks slice 1.
			data[1, 0, 0] = 25f;	//2.1	
			data[1, 0, 1] = 25f;	//2.1	
			data[1, 0, 2] = 30f;	//2.1	
			data[1, 0, 3] = 35f;	//2.1	
			data[1, 0, 4] = 40f;	//2.1	
			data[1, 0, 5] = 43f;	//2.1	
			data[1, 1, 0] = 16f;	//2.1	
			data[1, 1, 1] = 7f;		//2.1	
			data[1, 1, 2] = 6.7f;	//2.1	
			data[1, 1, 3] = 6.5f;	//2.1	
			data[1, 1, 4] = 5.5f;	//2.1	
			data[1, 1, 5] = 5f;		//2.1	
			data[1, 2, 0] = 19f;	//2.1	
			data[1, 2, 1] = 5.4f;	//2.1	
			data[1, 2, 2] = 5.2f;	//2.1	
			data[1, 2, 3] = 5f;		//2.1	
			data[1, 2, 4] = 4.3f;	//2.1	
			data[1, 2, 5] = 4f;		//2.1	
			data[1, 3, 0] = 22f;	//2.1	
			data[1, 3, 1] = 3.8f;	//2.1	
			data[1, 3, 2] = 3.7f;	//2.1	
			data[1, 3, 3] = 3.6f;	//2.1	
			data[1, 3, 4] = 3f;		//2.1	
			data[1, 3, 5] = 2.8f;	//2.1
			data[2, 0, 0] = 27f;	//3.1
			data[2, 0, 1] = 25f;	//3.1
			data[2, 0, 2] = 30f;	//3.1
			data[2, 0, 3] = 35f;	//3.1
			data[2, 0, 4] = 40f;	//3.1
			data[2, 0, 5] = 43f;	//3.1
			// Row 1 (7.1, 6.8, 6.5, 5.5, 5) is identical in slices 2, 3 and 4.
			data[2, 1, 0] = 16f;	//3.1
			data[2, 1, 1] = 7.1f;	//3.1
			data[2, 1, 2] = 6.8f;	//3.1
			data[2, 1, 3] = 6.5f;	//3.1
			data[2, 1, 4] = 5.5f;	//3.1
			data[2, 1, 5] = 5f;		//3.1
			data[2, 2, 0] = 19f;	//3.1
			data[2, 2, 1] = 6.4f;	//3.1
			data[2, 2, 2] = 6.1f;	//3.1
			data[2, 2, 3] = 6f;		//3.1
			data[2, 2, 4] = 5.2f;	//3.1
			data[2, 2, 5] = 4.8f;	//3.1	
			data[2, 3, 0] = 22f;	//3.1
			data[2, 3, 1] = 4.9f;	//3.1
			data[2, 3, 2] = 4.7f;	//3.1
			data[2, 3, 3] = 4.5f;	//3.1
			data[2, 3, 4] = 3.9f;	//3.1
			data[2, 3, 5] = 3.6f;	//3.1
			data[3, 0, 0] = 29f;	//4.1
			data[3, 0, 1] = 25f;	//4.1
			data[3, 0, 2] = 30f;	//4.1
			data[3, 0, 3] = 35f;	//4.1
			data[3, 0, 4] = 40f;	//4.1
			data[3, 0, 5] = 43f;	//4.1
			data[3, 1, 0] = 16f;	//4.1
			data[3, 1, 1] = 7.1f;	//4.1
			data[3, 1, 2] = 6.8f;	//4.1
			data[3, 1, 3] = 6.5f;	//4.1
			data[3, 1, 4] = 5.5f;	//4.1
			data[3, 1, 5] = 5f;		//4.1
			data[3, 2, 0] = 19f;	//4.1
			data[3, 2, 1] = 7.3f;	//4.1
			data[3, 2, 2] = 7.1f;	//4.1
			data[3, 2, 3] = 7f;		//4.1
			data[3, 2, 4] = 5.9f;	//4.1
			data[3, 2, 5] = 5.4f;	//4.1
			data[3, 3, 0] = 22f;	//4.1
			data[3, 3, 1] = 5.9f;	//4.1
			data[3, 3, 2] = 5.7f;	//4.1
			data[3, 3, 3] = 5.5f;	//4.1
			data[3, 3, 4] = 4.9f;	//4.1
			data[3, 3, 5] = 4.5f;	//4.1
			// Slice 4 repeats slice 3 cell for cell except [4,0,0], which is 32 instead of 29.
			data[4, 0, 0] = 32f;	//5.1
			data[4, 0, 1] = 25f;	//5.1
			data[4, 0, 2] = 30f;	//5.1
			data[4, 0, 3] = 35f;	//5.1
			data[4, 0, 4] = 40f;	//5.1
			data[4, 0, 5] = 43f;	//5.1
			data[4, 1, 0] = 16f;	//5.1
			data[4, 1, 1] = 7.1f;	//5.1
			data[4, 1, 2] = 6.8f;	//5.1
			data[4, 1, 3] = 6.5f;	//5.1
			data[4, 1, 4] = 5.5f;	//5.1
			data[4, 1, 5] = 5f;		//5.1
			data[4, 2, 0] = 19f;	//5.1
			data[4, 2, 1] = 7.3f;	//5.1
			data[4, 2, 2] = 7.1f;	//5.1
			data[4, 2, 3] = 7f;		//5.1
			data[4, 2, 4] = 5.9f;	//5.1
			data[4, 2, 5] = 5.4f;	//5.1
			data[4, 3, 0] = 22f;	//5.1
			data[4, 3, 1] = 5.9f;	//5.1
			data[4, 3, 2] = 5.7f;	//5.1
			data[4, 3, 3] = 5.5f;	//5.1
			data[4, 3, 4] = 4.9f;	//5.1
			data[4, 3, 5] = 4.5f;	//5.1
			// Only this assignment exposes the filled grid through the inherited member.
			Data = data;
		}
	}
}
