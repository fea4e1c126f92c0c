/*
 * Builds one fixed lookup table of nullable floats and hands it to the TableBase base class
 * through the Comment and Data members. The constructor is the only code: it allocates a 5×4×6
 * array, fills every cell literally, then assigns it to Data. Each of the five outer slices is
 * laid out as a small grid. Index [s,0,0] is the slice key, the rest of row 0 holds column
 * headers, the rest of column 0 holds row headers, and the remaining cells hold the values.
 */
namespace Vrf.Core.DataTables
{
	class SensibleHeatCapacityU_100PE1E5_8xS_50PY1E5x2 : TableBase
	{
		public SensibleHeatCapacityU_100PE1E5_8xS_50PY1E5x2()
		{
			this.Comment = "FROM FILE SM830211-05_captables.pdf";
			// Every one of the 120 cells is assigned below, so no entry is left null even though
			// the element type allows it. Changing a dimension here means changing the assignments
			// to match.
			float?[, ,] data = new float?[5, 4, 6];
			// Corner cell of slice 0 holds that slice's key. The keys 23, 25, 27, 29 and 32 rise
			// with the slice index.
			data[0, 0, 0] = 23;
			// Row 0, columns 1 to 5 are the column headers 25, 30, 35, 40 and 46. They are
			// repeated unchanged in every slice.
			data[0, 0, 1] = 25;
			data[0, 0, 2] = 30;
			data[0, 0, 3] = 35;
			data[0, 0, 4] = 40;
			data[0, 0, 5] = 46;
			// Column 0 of rows 1 to 3 holds the row headers 16, 19 and 22, repeated in each slice.
			data[0, 1, 0] = 16;
			// Value cells start here. For example, slice 2 (key 27), row 2 (header 19), column 3
			// (header 35) gives data[2,2,3] = 9. Along a row the values mostly fall as the column
			// header grows; slice 2, row 1 rises from 11.2 to 11.3 before falling.
			data[0, 1, 1] = 8.3f;
			data[0, 1, 2] = 8.3f;
			data[0, 1, 3] = 7.9f;
			data[0, 1, 4] = 7.8f;
			data[0, 1, 5] = 6.5f;
			data[0, 2, 0] = 19;
			data[0, 2, 1] = 6.4f;
			data[0, 2, 2] = 6.4f;
			data[0, 2, 3] = 6.2f;
			data[0, 2, 4] = 5.9f;
			data[0, 2, 5] = 4.6f;
			data[0, 3, 0] = 22;
			data[0, 3, 1] = 4.6f;
			data[0, 3, 2] = 4.6f;
			data[0, 3, 3] = 4.4f;
			data[0, 3, 4] = 4f;
			data[0, 3, 5] = 3;
			// Slice 1 repeats the same headers with key 25. Its values are higher than slice 0's
			// at every matching position.
			data[1, 0, 0] = 25;
			data[1, 0, 1] = 25;
			data[1, 0, 2] = 30;
			data[1, 0, 3] = 35;
			data[1, 0, 4] = 40;
			data[1, 0, 5] = 46;
			data[1, 1, 0] = 16;
			data[1, 1, 1] = 9.8f;
			data[1, 1, 2] = 9.8f;
			data[1, 1, 3] = 9.4f;
			data[1, 1, 4] = 9.2f;
			data[1, 1, 5] = 7.7f;
			data[1, 2, 0] = 19;
			data[1, 2, 1] = 7.8f;
			data[1, 2, 2] = 7.8f;
			data[1, 2, 3] = 7.5f;
			data[1, 2, 4] = 7.2f;
			data[1, 2, 5] = 5.9f;
			data[1, 3, 0] = 22;
			data[1, 3, 1] = 5.9f;
			data[1, 3, 2] = 5.9f;
			data[1, 3, 3] = 5.7f;
			data[1, 3, 4] = 5.4f;
			data[1, 3, 5] = 4.2f;
			data[2, 0, 0] = 27;
			data[2, 0, 1] = 25;
			data[2, 0, 2] = 30;
			data[2, 0, 3] = 35;
			data[2, 0, 4] = 40;
			data[2, 0, 5] = 46;
			data[2, 1, 0] = 16;
			data[2, 1, 1] = 11.2f;
			data[2, 1, 2] = 11.3f;
			data[2, 1, 3] = 10.8f;
			data[2, 1, 4] = 10.8f;
			data[2, 1, 5] = 8;
			data[2, 2, 0] = 19;
			data[2, 2, 1] = 9.3f;
			data[2, 2, 2] = 9.3f;
			data[2, 2, 3] = 9;
			data[2, 2, 4] = 8.8f;
			data[2, 2, 5] = 7.4f;
			data[2, 3, 0] = 22;
			data[2, 3, 1] = 7.4f;
			data[2, 3, 2] = 7.4f;
			data[2, 3, 3] = 7.2f;
			data[2, 3, 4] = 6.8f;
			data[2, 3, 5] = 5.5f;
			data[3, 0, 0] = 29;
			data[3, 0, 1] = 25;
			data[3, 0, 2] = 30;
			data[3, 0, 3] = 35;
			data[3, 0, 4] = 40;
			data[3, 0, 5] = 46;
			data[3, 1, 0] = 16;
			data[3, 1, 1] = 12.4f;
			data[3, 1, 2] = 12.4f;
			data[3, 1, 3] = 11.9f;
			data[3, 1, 4] = 11;
			data[3, 1, 5] = 8.1f;
			data[3, 2, 0] = 19;
			data[3, 2, 1] = 10.6f;
			data[3, 2, 2] = 10.6f;
			data[3, 2, 3] = 10.3f;
			data[3, 2, 4] = 10.1f;
			data[3, 2, 5] = 8.6f;
			data[3, 3, 0] = 22;
			data[3, 3, 1] = 8.8f;
			data[3, 3, 2] = 8.8f;
			data[3, 3, 3] = 8.5f;
			data[3, 3, 4] = 8.1f;
			data[3, 3, 5] = 6.9f;
			data[4, 0, 0] = 32;
			data[4, 0, 1] = 25;
			data[4, 0, 2] = 30;
			data[4, 0, 3] = 35;
			data[4, 0, 4] = 40;
			data[4, 0, 5] = 46;
			data[4, 1, 0] = 16;
			data[4, 1, 1] = 12.5f;
			data[4, 1, 2] = 12.5f;
			data[4, 1, 3] = 12.1f;
			data[4, 1, 4] = 11.2f;
			data[4, 1, 5] = 8.2f;
			data[4, 2, 0] = 19;
			data[4, 2, 1] = 10.8f;
			data[4, 2, 2] = 10.8f;
			data[4, 2, 3] = 10.4f;
			data[4, 2, 4] = 10.3f;
			data[4, 2, 5] = 8.8f;
			data[4, 3, 0] = 22;
			data[4, 3, 1] = 8.9f;
			data[4, 3, 2] = 8.9f;
			data[4, 3, 3] = 8.6f;
			data[4, 3, 4] = 8.3f;
			data[4, 3, 5] = 7;
			// Data receives the array itself, so the grid layout above is what the base class
			// stores.
			this.Data = data;

		}
	}
}
