/*
 * Builds a 5×4×6 nullable-float grid, with dimensions labelled nd3, nd2 and nd1 from outer to
 * inner, and stores it in the inherited Data property with a source label in Comment. In every nd3
 * slice, cell [s,0,0] is the slice key (23, 25, 27, 29, 32), and row 0 columns 1 to 5 hold the
 * column keys 25, 30, 35, 40 and 46. Rows 1 to 3 hold row keys 16, 19 and 22 in column 0, followed
 * by five values. The layout matches the sibling table, and only the values differ.
 */
namespace Vrf.Core.DataTables
{
	// from file SM830211-05_captables.pdf
	internal class SensibleHeatCapacityU_140PE1E5_8xS_140PN1E5 : TableBase
	{
		/// <summary>
		/// Entries are read purely by index. For example, data[2, 2, 3] = 11.4 is the value for nd3
		/// key 27, row key 19 and column key 35.
		/// </summary>
		public SensibleHeatCapacityU_140PE1E5_8xS_140PN1E5()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Only slice 0's keys are partly seeded here, and all other cells start null and are
			// filled by the assignments below. A missed assignment would leave a null in the
			// finished table.
			var data = new float?[5 /* nd3 */ , 4 /* nd2 */ , 6 /* nd1 */]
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

			// Slice 0 values for row key 16, in column-key order 25 to 46. The row key itself came
			// from the initializer.
			data[0, 1, 1] = (float?)10.4;
			data[0, 1, 2] = (float?)10.5;
			data[0, 1, 3] = (float?)10.1;
			data[0, 1, 4] = (float?)9.8;
			data[0, 1, 5] = (float?)8.3;

			// Row key 19 of slice 0.
			data[0, 2, 1] = (float?)8;
			data[0, 2, 2] = (float?)8.1;
			data[0, 2, 3] = (float?)7.8;
			data[0, 2, 4] = (float?)7.4;
			data[0, 2, 5] = (float?)5.9;

			// Row 3 of slice 0 was all null in the initializer, so its key 22 has to be written
			// here with its values.
			data[0, 3, 0] = (float?)22.0;
			data[0, 3, 1] = (float?)5.7;
			data[0, 3, 2] = (float?)5.6;
			data[0, 3, 3] = (float?)5.5;
			data[0, 3, 4] = (float?)5.1;
			data[0, 3, 5] = (float?)3.7;

			//nd3 = 1
			{
				// Slice 1's key 25 is written explicitly. It equals the first column key stored
				// next to it in [1,0,1].
				data[1, 0, 0] = (float?)25.0;
				data[1, 0, 1] = (float?)25.0;
				data[1, 0, 2] = (float?)30;
				data[1, 0, 3] = (float?)35;
				data[1, 0, 4] = (float?)40;
				data[1, 0, 5] = (float?)46;

				data[1, 1, 0] = (float?)16;
				data[1, 1, 1] = (float?)12.3;
				data[1, 1, 2] = (float?)12.4;
				data[1, 1, 3] = (float?)11.9;
				data[1, 1, 4] = (float?)11.7;
				data[1, 1, 5] = (float?)9.5;

				data[1, 2, 0] = (float?)19;
				data[1, 2, 1] = (float?)9.8;
				data[1, 2, 2] = (float?)9.9;
				data[1, 2, 3] = (float?)9.5;
				data[1, 2, 4] = (float?)9.2;
				data[1, 2, 5] = (float?)7.6;

				data[1, 3, 0] = (float?)22.0;
				data[1, 3, 1] = (float?)7.4;
				data[1, 3, 2] = (float?)7.5;
				data[1, 3, 3] = (float?)7.1;
				data[1, 3, 4] = (float?)6.8;
				data[1, 3, 5] = (float?)5.4;
			}

			//nd3 = 2
			{
				// nd3 key 27. The row and column keys repeat those of slice 1.
				data[2, 0, 0] = (float?)27;
				data[2, 0, 1] = (float?)25;
				data[2, 0, 2] = (float?)30;
				data[2, 0, 3] = (float?)35;
				data[2, 0, 4] = (float?)40;
				data[2, 0, 5] = (float?)46;

				data[2, 1, 0] = (float?)16;
				data[2, 1, 1] = (float?)14.2;
				data[2, 1, 2] = (float?)14.3;
				data[2, 1, 3] = (float?)13.9;
				data[2, 1, 4] = (float?)13.5;
				data[2, 1, 5] = (float?)9.9;

				data[2, 2, 0] = (float?)19;
				data[2, 2, 1] = (float?)11.7;
				data[2, 2, 2] = (float?)11.8;
				data[2, 2, 3] = (float?)11.4;
				data[2, 2, 4] = (float?)11.1;
				data[2, 2, 5] = (float?)9.3;

				data[2, 3, 0] = (float?)22;
				data[2, 3, 1] = (float?)9.3;
				data[2, 3, 2] = (float?)9.4;
				data[2, 3, 3] = (float?)9;
				data[2, 3, 4] = (float?)8.7;
				data[2, 3, 5] = (float?)7;
			}

			//nd3 = 3
			{
				// nd3 key 29. The row key 16 values here are the same as at the matching cells of
				// the sibling table: 15.3, 15.3, 14.7, 13.7 and 10.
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
				data[3, 2, 1] = (float?)13.5;
				data[3, 2, 2] = (float?)13.5;
				data[3, 2, 3] = (float?)13.1;
				data[3, 2, 4] = (float?)12.9;
				data[3, 2, 5] = (float?)10.7;

				data[3, 3, 0] = (float?)22;
				data[3, 3, 1] = (float?)11.1;
				data[3, 3, 2] = (float?)11.2;
				data[3, 3, 3] = (float?)10.8;
				data[3, 3, 4] = (float?)10.5;
				data[3, 3, 5] = (float?)8.7;
			}

			//nd3 = 4
			{
				// nd3 key 32, the last slice. Every value is above the one at the same row and
				// column in slice key 29, e.g. 13.7 against 13.5 at row key 19 and column key 25.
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
				data[4, 2, 1] = (float?)13.7;
				data[4, 2, 2] = (float?)13.7;
				data[4, 2, 3] = (float?)13.4;
				data[4, 2, 4] = (float?)13.0;
				data[4, 2, 5] = (float?)10.9;

				data[4, 3, 0] = (float?)22;
				data[4, 3, 1] = (float?)11.3;
				data[4, 3, 2] = (float?)11.4;
				data[4, 3, 3] = (float?)11.0;
				data[4, 3, 4] = (float?)10.7;
				data[4, 3, 5] = (float?)8.9;
			}

			// Data receives the grid only after all 120 cells, keys and values alike, are filled.
			Data = data;
		}
	}
}
