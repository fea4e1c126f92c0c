/*
 * Builds a fixed grid of sensible heat capacity figures and passes it to the TableBase base class
 * through its Comment and Data members. The constructor fills a 5 by 4 by 6 nullable float array
 * with literal values and assigns it to Data as its last step. Each 4 by 6 layer holds its own
 * keys inside the grid: cell [i,0,0] is the layer key, row 0 columns 1 to 5 are column keys, and
 * column 0 of rows 1 to 3 are row keys.
 */
using System.CodeDom.Compiler;

namespace Vrf.Core.DataTables
{
	/// <summary>
	/// FROM FILE SM830211-05_captables.pdf
	/// </summary>
	internal class SensibleHeatCapacityU_140PE1E5_8xS_50PT1E5x3: TableBase
	{
		public SensibleHeatCapacityU_140PE1E5_8xS_50PT1E5x3()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// The element type is float?, so a cell could be empty, but all 120 cells (5 layers of
			// 24) are assigned below, so none stays null.
			var values = new float?[5,4,6];
			// Row 0 of each layer is a header. Column 0 is the layer key, which rises from 23 here
			// to 32 in layer 4. Columns 1 to 5 hold the same keys in every layer: 25, 30, 35, 40
			// and 46.
			values[0,0,0] = 23.0f;
			values[0,0,1] = 25.0f;
			values[0,0,2] = 30.0f;
			values[0,0,3] = 35.0f;
			values[0,0,4] = 40.0f;
			values[0,0,5] = 46.0f;
			// From row 1 on, column 0 holds the row key (16, 19 or 22) and columns 1 to 5 hold
			// table values. For example, values[2,1,3] = 14.4 sits under layer key 27, row key 16
			// and column key 35.
			values[0,1,0] = 16.0f;
			values[0,1,1] = 10.7f;
			values[0,1,2] = 10.7f;
			values[0,1,3] = 10.5f;
			values[0,1,4] = 10.1f;
			values[0,1,5] = 8.6f;
			values[0,2,0] = 19.0f;
			values[0,2,1] = 8.1f;
			values[0,2,2] = 8.2f;
			values[0,2,3] = 7.9f;
			values[0,2,4] = 7.5f;
			values[0,2,5] = 6.0f;
			values[0,3,0] = 22.0f;
			values[0,3,1] = 5.6f;
			values[0,3,2] = 5.6f;
			values[0,3,3] = 5.4f;
			values[0,3,4] = 5.0f;
			values[0,3,5] = 3.7f;
			values[1,0,0] = 25.0f;
			values[1,0,1] = 25.0f;
			values[1,0,2] = 30.0f;
			values[1,0,3] = 35.0f;
			values[1,0,4] = 40.0f;
			values[1,0,5] = 46.0f;
			values[1,1,0] = 16.0f;
			values[1,1,1] = 12.7f;
			values[1,1,2] = 12.7f;
			values[1,1,3] = 12.3f;
			values[1,1,4] = 12.1f;
			values[1,1,5] = 9.5f;
			values[1,2,0] = 19.0f;
			values[1,2,1] = 10.0f;
			values[1,2,2] = 10.1f;
			values[1,2,3] = 9.8f;
			values[1,2,4] = 9.4f;
			values[1,2,5] = 7.8f;
			values[1,3,0] = 22.0f;
			values[1,3,1] = 7.5f;
			values[1,3,2] = 7.6f;
			values[1,3,3] = 7.3f;
			values[1,3,4] = 6.9f;
			values[1,3,5] = 5.4f;
			values[2,0,0] = 27.0f;
			values[2,0,1] = 25.0f;
			values[2,0,2] = 30.0f;
			values[2,0,3] = 35.0f;
			values[2,0,4] = 40.0f;
			values[2,0,5] = 46.0f;
			values[2,1,0] = 16.0f;
			values[2,1,1] = 14.8f;
			values[2,1,2] = 14.8f;
			values[2,1,3] = 14.4f;
			values[2,1,4] = 13.5f;
			values[2,1,5] = 9.9f;
			values[2,2,0] = 19.0f;
			values[2,2,1] = 12.0f;
			values[2,2,2] = 12.1f;
			values[2,2,3] = 11.7f;
			values[2,2,4] = 11.4f;
			values[2,2,5] = 9.7f;
			values[2,3,0] = 22.0f;
			values[2,3,1] = 9.6f;
			values[2,3,2] = 9.5f;
			values[2,3,3] = 9.3f;
			values[2,3,4] = 8.9f;
			values[2,3,5] = 7.2f;
			values[3,0,0] = 29.0f;
			values[3,0,1] = 25.0f;
			values[3,0,2] = 30.0f;
			values[3,0,3] = 35.0f;
			values[3,0,4] = 40.0f;
			values[3,0,5] = 46.0f;
			values[3,1,0] = 16.0f;
			values[3,1,1] = 15.3f;
			values[3,1,2] = 15.3f;
			values[3,1,3] = 14.7f;
			values[3,1,4] = 13.7f;
			values[3,1,5] = 10.0f;
			values[3,2,0] = 19.0f;
			values[3,2,1] = 14.0f;
			values[3,2,2] = 14.1f;
			values[3,2,3] = 13.6f;
			values[3,2,4] = 13.3f;
			values[3,2,5] = 10.7f;
			values[3,3,0] = 22.0f;
			values[3,3,1] = 11.5f;
			values[3,3,2] = 11.4f;
			values[3,3,3] = 11.0f;
			values[3,3,4] = 10.7f;
			values[3,3,5] = 9.1f;
			values[4,0,0] = 32.0f;
			values[4,0,1] = 25.0f;
			values[4,0,2] = 30.0f;
			values[4,0,3] = 35.0f;
			values[4,0,4] = 40.0f;
			values[4,0,5] = 46.0f;
			values[4,1,0] = 16.0f;
			values[4,1,1] = 15.5f;
			values[4,1,2] = 15.5f;
			values[4,1,3] = 14.9f;
			values[4,1,4] = 13.9f;
			values[4,1,5] = 10.2f;
			values[4,2,0] = 19.0f;
			values[4,2,1] = 14.2f;
			values[4,2,2] = 14.3f;
			values[4,2,3] = 13.8f;
			values[4,2,4] = 13.5f;
			values[4,2,5] = 10.9f;
			values[4,3,0] = 22.0f;
			values[4,3,1] = 11.6f;
			values[4,3,2] = 11.6f;
			values[4,3,3] = 11.2f;
			values[4,3,4] = 10.9f;
			values[4,3,5] = 9.2f;
			// Data is set only after every cell is filled, so the base class receives the whole
			// grid at once.
			Data = values;
		}
	}
}
