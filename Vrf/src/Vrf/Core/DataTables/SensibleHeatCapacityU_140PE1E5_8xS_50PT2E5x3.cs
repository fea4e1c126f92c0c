/*
 * Builds a second fixed grid of sensible heat capacity figures for TableBase, with the same shape
 * and layout as SensibleHeatCapacityU_140PE1E5_8xS_50PT1E5x3. Every key cell is identical between
 * the two tables: the layer keys 23 to 32, the column keys 25 to 46 and the row keys 16, 19 and
 * 22. Only the value cells differ. The constructor fills a 5 by 4 by 6 nullable float array and
 * hands it to Data at the end.
 */
using System.CodeDom.Compiler;

namespace Vrf.Core.DataTables
{
	/// <summary>
	/// FROM FILE SM830211-05_captables.pdf
	/// </summary>
	internal class SensibleHeatCapacityU_140PE1E5_8xS_50PT2E5x3: TableBase
	{
		public SensibleHeatCapacityU_140PE1E5_8xS_50PT2E5x3()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// All 120 cells are assigned below, so, as in the sibling table, no cell of this
			// float? array is left null.
			var values = new float?[5,4,6];
			// Each layer starts with its header row: [i,0,0] is the layer key, and [i,0,1] to
			// [i,0,5] are the column keys.
			values[0,0,0] = 23.0f;
			values[0,0,1] = 25.0f;
			values[0,0,2] = 30.0f;
			values[0,0,3] = 35.0f;
			values[0,0,4] = 40.0f;
			values[0,0,5] = 46.0f;
			// Rows 1 to 3 hold a row key in column 0 followed by five values. Most of these values
			// are a little below the matching cells of the sibling table: here 10.6 against 10.7.
			values[0,1,0] = 16.0f;
			values[0,1,1] = 10.6f;
			values[0,1,2] = 10.6f;
			values[0,1,3] = 10.3f;
			values[0,1,4] = 10.0f;
			values[0,1,5] = 8.5f;
			values[0,2,0] = 19.0f;
			values[0,2,1] = 8.0f;
			values[0,2,2] = 8.1f;
			values[0,2,3] = 7.8f;
			values[0,2,4] = 7.4f;
			values[0,2,5] = 5.9f;
			values[0,3,0] = 22.0f;
			values[0,3,1] = 5.6f;
			values[0,3,2] = 5.6f;
			values[0,3,3] = 5.4f;
			values[0,3,4] = 4.9f;
			values[0,3,5] = 3.6f;
			values[1,0,0] = 25.0f;
			values[1,0,1] = 25.0f;
			values[1,0,2] = 30.0f;
			values[1,0,3] = 35.0f;
			values[1,0,4] = 40.0f;
			values[1,0,5] = 46.0f;
			values[1,1,0] = 16.0f;
			values[1,1,1] = 12.5f;
			values[1,1,2] = 12.5f;
			values[1,1,3] = 12.2f;
			values[1,1,4] = 11.9f;
			values[1,1,5] = 9.2f;
			values[1,2,0] = 19.0f;
			values[1,2,1] = 9.9f;
			values[1,2,2] = 10.0f;
			values[1,2,3] = 9.6f;
			values[1,2,4] = 9.3f;
			values[1,2,5] = 7.8f;
			values[1,3,0] = 22.0f;
			values[1,3,1] = 7.4f;
			values[1,3,2] = 7.5f;
			values[1,3,3] = 7.2f;
			values[1,3,4] = 6.8f;
			values[1,3,5] = 5.3f;
			values[2,0,0] = 27.0f;
			values[2,0,1] = 25.0f;
			values[2,0,2] = 30.0f;
			values[2,0,3] = 35.0f;
			values[2,0,4] = 40.0f;
			values[2,0,5] = 46.0f;
			values[2,1,0] = 16.0f;
			values[2,1,1] = 14.6f;
			values[2,1,2] = 14.6f;
			values[2,1,3] = 14f;
			values[2,1,4] = 13.1f;
			values[2,1,5] = 9.5f;
			values[2,2,0] = 19.0f;
			values[2,2,1] = 11.9f;
			values[2,2,2] = 12.0f;
			values[2,2,3] = 11.6f;
			values[2,2,4] = 11.4f;
			values[2,2,5] = 9.7f;
			values[2,3,0] = 22.0f;
			values[2,3,1] = 9.4f;
			values[2,3,2] = 9.4f;
			values[2,3,3] = 9.1f;
			values[2,3,4] = 8.8f;
			values[2,3,5] = 7.2f;
			values[3,0,0] = 29.0f;
			values[3,0,1] = 25.0f;
			values[3,0,2] = 30.0f;
			values[3,0,3] = 35.0f;
			values[3,0,4] = 40.0f;
			values[3,0,5] = 46.0f;
			values[3,1,0] = 16.0f;
			values[3,1,1] = 14.8f;
			values[3,1,2] = 14.8f;
			values[3,1,3] = 14.3f;
			values[3,1,4] = 13.3f;
			values[3,1,5] = 9.7f;
			values[3,2,0] = 19.0f;
			values[3,2,1] = 13.8f;
			values[3,2,2] = 13.9f;
			values[3,2,3] = 13.4f;
			values[3,2,4] = 13.3f;
			values[3,2,5] = 10.4f;
			values[3,3,0] = 22.0f;
			values[3,3,1] = 11.3f;
			values[3,3,2] = 11.3f;
			values[3,3,3] = 10.9f;
			values[3,3,4] = 10.6f;
			values[3,3,5] = 8.9f;
			values[4,0,0] = 32.0f;
			values[4,0,1] = 25.0f;
			values[4,0,2] = 30.0f;
			values[4,0,3] = 35.0f;
			values[4,0,4] = 40.0f;
			values[4,0,5] = 46.0f;
			values[4,1,0] = 16.0f;
			// The gap grows toward the last layer. For layer key 32, row key 16 and column key 25,
			// this table holds 15.0, while the sibling table holds 15.5.
			values[4,1,1] = 15.0f;
			values[4,1,2] = 15.0f;
			values[4,1,3] = 14.5f;
			values[4,1,4] = 13.4f;
			values[4,1,5] = 9.8f;
			values[4,2,0] = 19.0f;
			values[4,2,1] = 14.0f;
			values[4,2,2] = 14.1f;
			values[4,2,3] = 13.6f;
			values[4,2,4] = 13.4f;
			values[4,2,5] = 10.5f;
			values[4,3,0] = 22.0f;
			values[4,3,1] = 11.5f;
			values[4,3,2] = 11.5f;
			values[4,3,3] = 11.0f;
			values[4,3,4] = 10.7f;
			values[4,3,5] = 9.1f;
			// Data receives the array only once it is complete.
			Data = values;
		}
	}
}
