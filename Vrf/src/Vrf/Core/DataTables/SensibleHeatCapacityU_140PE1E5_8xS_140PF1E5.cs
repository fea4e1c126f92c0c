/*
 * Fills a 5×4×6 grid of nullable floats with tabulated numbers and stores it in the inherited Data
 * property, with a source label in Comment. Each of the five outer slices has the same shape. Cell
 * [s,0,0] holds the slice key (23, 25, 27, 29, 32 in order), and the rest of row 0 holds the
 * column keys 25, 30, 35, 40 and 46. Column 0 of rows 1 to 3 holds the row keys 16, 19 and 22, and
 * the remaining 3×5 cells hold the values.
 */
namespace Vrf.Core.DataTables
{
	// from file SM830211-05_captables.pdf
	internal class SensibleHeatCapacityU_140PE1E5_8xS_140PF1E5 : TableBase
	{
		/// <summary>
		/// A value's meaning comes only from its position, so entries must not be moved between
		/// indices. For example, data[2, 2, 3] = 11.2 sits under slice key 27, row key 19 and
		/// column key 35.
		/// </summary>
		public SensibleHeatCapacityU_140PE1E5_8xS_140PF1E5()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// The initializer sets only part of slice 0's keys, and every other cell starts null.
			// Any cell left out of the assignments below would stay null, but as written all 120
			// cells end up set.
			var data = new float?[5, 4, 6]
					   {
							   {
									   {(float?)23, (float?)25, (float?)30, (float?)35, (float?)40, (float?)46},
									   {(float?)16, null, null, null, null, null},
									   {(float?)19, null, null, null, null, null},
									   {null, null, null, null, null, null}
							   },
							   {
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null}
							   },
							   {
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null}
							   },
							   {
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null}
							   },
							   {
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null},
									   {null, null, null, null, null, null}

							   }
					   };

			// Slice 0, row key 16: the five values follow the column keys 25 to 46 in order.
			// Column 0 already holds 16 from the initializer.
			data[0, 1, 1] = (float?)10.2;
			data[0, 1, 2] = (float?)10.3;
			data[0, 1, 3] = (float?)9.9;
			data[0, 1, 4] = (float?)9.6;
			data[0, 1, 5] = (float?)8.1;

			// Row key 19 of slice 0, with the same column order.
			data[0, 2, 1] = (float?)7.9;
			data[0, 2, 2] = (float?)8;
			data[0, 2, 3] = (float?)7.7;
			data[0, 2, 4] = (float?)7.3;
			data[0, 2, 5] = (float?)5.8;

			// This row was entirely null in the initializer, so its key 22 is written here along
			// with its values. Without this line, [0,3,0] would stay null.
			data[0, 3, 0] = (float?)22.0;
			data[0, 3, 1] = (float?)5.6;
			data[0, 3, 2] = (float?)5.5;
			data[0, 3, 3] = (float?)5.4;
			data[0, 3, 4] = (float?)5;
			data[0, 3, 5] = (float?)3.6;

			//nd3 = 1
			{
				// Slice 1 repeats the full layout, keys included. Its slice key in [1,0,0] is 25,
				// the same number as the first column key in [1,0,1].
				data[1, 0, 0] = (float?)25.0;
				data[1, 0, 1] = (float?)25.0;
				data[1, 0, 2] = (float?)30;
				data[1, 0, 3] = (float?)35;
				data[1, 0, 4] = (float?)40;
				data[1, 0, 5] = (float?)46;

				data[1, 1, 0] = (float?)16;
				data[1, 1, 1] = (float?)12.1;
				data[1, 1, 2] = (float?)12.1;
				data[1, 1, 3] = (float?)11.7;
				data[1, 1, 4] = (float?)11.5;
				data[1, 1, 5] = (float?)9.5;

				data[1, 2, 0] = (float?)19;
				data[1, 2, 1] = (float?)9.7;
				data[1, 2, 2] = (float?)9.7;
				data[1, 2, 3] = (float?)9.3;
				data[1, 2, 4] = (float?)9;
				data[1, 2, 5] = (float?)7.4;

				data[1, 3, 0] = (float?)22.0;
				data[1, 3, 1] = (float?)7.3;
				data[1, 3, 2] = (float?)7.3;
				data[1, 3, 3] = (float?)7;
				data[1, 3, 4] = (float?)6.7;
				data[1, 3, 5] = (float?)5.2;
			}

			//nd3 = 2
			{
				// Slice key 27. The row and column keys are the same as in every other slice, and
				// only the values change.
				data[2, 0, 0] = (float?)27;
				data[2, 0, 1] = (float?)25;
				data[2, 0, 2] = (float?)30;
				data[2, 0, 3] = (float?)35;
				data[2, 0, 4] = (float?)40;
				data[2, 0, 5] = (float?)46;

				data[2, 1, 0] = (float?)16;
				data[2, 1, 1] = (float?)14;
				data[2, 1, 2] = (float?)14;
				data[2, 1, 3] = (float?)13.6;
				data[2, 1, 4] = (float?)13.4;
				data[2, 1, 5] = (float?)9.9;

				data[2, 2, 0] = (float?)19;
				data[2, 2, 1] = (float?)11.5;
				data[2, 2, 2] = (float?)11.6;
				data[2, 2, 3] = (float?)11.2;
				data[2, 2, 4] = (float?)10.9;
				data[2, 2, 5] = (float?)9.1;

				data[2, 3, 0] = (float?)22;
				data[2, 3, 1] = (float?)9.2;
				data[2, 3, 2] = (float?)9.1;
				data[2, 3, 3] = (float?)8.9;
				data[2, 3, 4] = (float?)8.4;
				data[2, 3, 5] = (float?)6.9;
			}

			//nd3 = 3
			{
				// Slice key 29. Along row key 16 the values fall from 15.3 under column key 25 to
				// 10 under column key 46.
				data[3, 0, 0] = (float?)29;
				data[3, 0, 1] = (float?)25;
				data[3, 0, 2] = (float?)30;
				data[3, 0, 3] = (float?)35;
				data[3, 0, 4] = (float?)40;
				data[3, 0, 5] = (float?)46;

				data[3, 1, 0] = (float?)16;
				data[3, 1, 1] = (float?)15.3;
				data[3, 1, 2] = (float?)15.3;
				data[3, 1, 3] = (float?)14.7;
				data[3, 1, 4] = (float?)13.7;
				data[3, 1, 5] = (float?)10;

				data[3, 2, 0] = (float?)19;
				data[3, 2, 1] = (float?)13.3;
				data[3, 2, 2] = (float?)13.4;
				data[3, 2, 3] = (float?)12.9;
				data[3, 2, 4] = (float?)12.6;
				data[3, 2, 5] = (float?)10.7;

				data[3, 3, 0] = (float?)22;
				data[3, 3, 1] = (float?)10.9;
				data[3, 3, 2] = (float?)10.9;
				data[3, 3, 3] = (float?)10.5;
				data[3, 3, 4] = (float?)10.2;
				data[3, 3, 5] = (float?)8.5;
			}

			//nd3 = 4
			{
				// Slice key 32, the last slice. Each of its 15 values is larger than the matching
				// cell of slice key 29, e.g. 15.5 against 15.3 at row key 16 and column key 25.
				data[4, 0, 0] = (float?)32;
				data[4, 0, 1] = (float?)25;
				data[4, 0, 2] = (float?)30;
				data[4, 0, 3] = (float?)35;
				data[4, 0, 4] = (float?)40;
				data[4, 0, 5] = (float?)46;

				data[4, 1, 0] = (float?)16;
				data[4, 1, 1] = (float?)15.5;
				data[4, 1, 2] = (float?)15.5;
				data[4, 1, 3] = (float?)14.9;
				data[4, 1, 4] = (float?)13.9;
				data[4, 1, 5] = (float?)10.2;

				data[4, 2, 0] = (float?)19;
				data[4, 2, 1] = (float?)13.5;
				data[4, 2, 2] = (float?)13.6;
				data[4, 2, 3] = (float?)13.1;
				data[4, 2, 4] = (float?)12.8;
				data[4, 2, 5] = (float?)10.9;

				data[4, 3, 0] = (float?)22;
				data[4, 3, 1] = (float?)11;
				data[4, 3, 2] = (float?)11.1;
				data[4, 3, 3] = (float?)10.7;
				data[4, 3, 4] = (float?)10.4;
				data[4, 3, 5] = (float?)8.6;
			}

			// The grid is handed to Data only once all 120 cells are set.
			Data = data;
		}
	}
}
