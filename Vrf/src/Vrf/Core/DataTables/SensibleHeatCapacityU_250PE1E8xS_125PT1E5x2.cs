/*
 * Builds a fixed table of sensible heat capacity figures in the constructor and passes it to
 * TableBase through Comment and Data. The values are held in a 5 by 4 by 6 nullable float array.
 * The first index picks one of five slices. In each slice, row 0 holds a lead value and then five
 * column keys, and rows 1 to 3 each start with a row key followed by five readings. Nothing is
 * computed, so changing the table means editing the literal assignments.
 */
namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Sensible heat capacity
	/// 
	/// FROM FILE SM830211-05_captables.pdf
	/// </summary>
	internal class SensibleHeatCapacityU_250PE1E8xS_125PT1E5x2 : TableBase
	{
		/// <summary>
		/// Sensible heat capacity
		/// 
		/// FROM FILE SM830211-05_captables.pdf
		/// </summary>
		public SensibleHeatCapacityU_250PE1E8xS_125PT1E5x2()
		{
			// Stores the source reference from the doc comments on the table, so it can be read at
			// run time.
			Comment = "FROM FILE SM830211-05_captables.pdf";

			// The indices are slice, row and column. Each slice has one key row plus three reading
			// rows, and one key column plus five reading columns. All 120 cells are assigned
			// below, so no cell in this table is left null, even though the element type is
			// nullable.
			float?[,,] dataSet = new float?[5, 4, 6];
			// Cell [i,0,0] is the slice's lead value: 23 here, then 25, 27, 29 and 32 in the later
			// slices. Cells [i,0,1] to [i,0,5] hold 25, 30, 35, 40 and 46 in every slice.
			dataSet[0, 0, 0] = 23F;
			dataSet[0, 0, 1] = 25F;
			dataSet[0, 0, 2] = 30F;
			dataSet[0, 0, 3] = 35F;
			dataSet[0, 0, 4] = 40F;
			dataSet[0, 0, 5] = 46F;
			// Rows 1 to 3 start with the keys 16, 19 and 22 in every slice. Readings fall as the
			// row key rises, for example column 1 runs 9.4, 7.2, 5.1 in this slice.
			dataSet[0, 1, 0] = 16F;
			dataSet[0, 1, 1] = 9.4F;
			dataSet[0, 1, 2] = 9.5F;
			dataSet[0, 1, 3] = 9F;
			dataSet[0, 1, 4] = 8.9F;
			dataSet[0, 1, 5] = 7.4F;
			dataSet[0, 2, 0] = 19F;
			dataSet[0, 2, 1] = 7.2F;
			dataSet[0, 2, 2] = 7.3F;
			dataSet[0, 2, 3] = 7F;
			dataSet[0, 2, 4] = 6.7F;
			dataSet[0, 2, 5] = 5.3F;
			dataSet[0, 3, 0] = 22F;
			dataSet[0, 3, 1] = 5.1F;
			dataSet[0, 3, 2] = 5.2F;
			dataSet[0, 3, 3] = 4.9F;
			dataSet[0, 3, 4] = 4.6F;
			dataSet[0, 3, 5] = 3.3F;
			dataSet[1, 0, 0] = 25F;
			dataSet[1, 0, 1] = 25F;
			dataSet[1, 0, 2] = 30F;
			dataSet[1, 0, 3] = 35F;
			dataSet[1, 0, 4] = 40F;
			dataSet[1, 0, 5] = 46F;
			dataSet[1, 1, 0] = 16F;
			dataSet[1, 1, 1] = 11.2F;
			dataSet[1, 1, 2] = 11.1F;
			dataSet[1, 1, 3] = 10.8F;
			dataSet[1, 1, 4] = 10.5F;
			dataSet[1, 1, 5] = 8.6F;
			dataSet[1, 2, 0] = 19F;
			dataSet[1, 2, 1] = 8.9F;
			dataSet[1, 2, 2] = 8.9F;
			dataSet[1, 2, 3] = 8.5F;
			dataSet[1, 2, 4] = 8.3F;
			dataSet[1, 2, 5] = 6.8F;
			dataSet[1, 3, 0] = 22F;
			dataSet[1, 3, 1] = 6.7F;
			dataSet[1, 3, 2] = 6.7F;
			dataSet[1, 3, 3] = 6.4F;
			dataSet[1, 3, 4] = 6.1F;
			dataSet[1, 3, 5] = 4.8F;
			dataSet[2, 0, 0] = 27F;
			dataSet[2, 0, 1] = 25F;
			dataSet[2, 0, 2] = 30F;
			dataSet[2, 0, 3] = 35F;
			dataSet[2, 0, 4] = 40F;
			dataSet[2, 0, 5] = 46F;
			dataSet[2, 1, 0] = 16F;
			dataSet[2, 1, 1] = 12.8F;
			dataSet[2, 1, 2] = 12.9F;
			dataSet[2, 1, 3] = 12.6F;
			dataSet[2, 1, 4] = 12.2F;
			dataSet[2, 1, 5] = 8.9F;
			dataSet[2, 2, 0] = 19F;
			dataSet[2, 2, 1] = 10.6F;
			dataSet[2, 2, 2] = 10.7F;
			dataSet[2, 2, 3] = 10.3F;
			dataSet[2, 2, 4] = 10F;
			dataSet[2, 2, 5] = 8.5F;
			dataSet[2, 3, 0] = 22F;
			dataSet[2, 3, 1] = 8.5F;
			dataSet[2, 3, 2] = 8.4F;
			dataSet[2, 3, 3] = 8.2F;
			dataSet[2, 3, 4] = 7.8F;
			dataSet[2, 3, 5] = 6.3F;
			dataSet[3, 0, 0] = 29F;
			dataSet[3, 0, 1] = 25F;
			dataSet[3, 0, 2] = 30F;
			dataSet[3, 0, 3] = 35F;
			dataSet[3, 0, 4] = 40F;
			dataSet[3, 0, 5] = 46F;
			dataSet[3, 1, 0] = 16F;
			dataSet[3, 1, 1] = 13.8F;
			dataSet[3, 1, 2] = 13.8F;
			dataSet[3, 1, 3] = 13.3F;
			dataSet[3, 1, 4] = 12.4F;
			dataSet[3, 1, 5] = 9F;
			dataSet[3, 2, 0] = 19F;
			dataSet[3, 2, 1] = 12.3F;
			dataSet[3, 2, 2] = 12.2F;
			dataSet[3, 2, 3] = 11.8F;
			dataSet[3, 2, 4] = 11.6F;
			dataSet[3, 2, 5] = 9.7F;
			dataSet[3, 3, 0] = 22F;
			dataSet[3, 3, 1] = 10F;
			dataSet[3, 3, 2] = 10.1F;
			dataSet[3, 3, 3] = 9.8F;
			dataSet[3, 3, 4] = 9.4F;
			dataSet[3, 3, 5] = 7.9F;
			// In the last slice the readings are highest for each cell. For example, [i,1,1] runs
			// 9.4, 11.2, 12.8, 13.8 and 14 across slices 0 to 4.
			dataSet[4, 0, 0] = 32F;
			dataSet[4, 0, 1] = 25F;
			dataSet[4, 0, 2] = 30F;
			dataSet[4, 0, 3] = 35F;
			dataSet[4, 0, 4] = 40F;
			dataSet[4, 0, 5] = 46F;
			dataSet[4, 1, 0] = 16F;
			dataSet[4, 1, 1] = 14F;
			dataSet[4, 1, 2] = 14F;
			dataSet[4, 1, 3] = 13.5F;
			dataSet[4, 1, 4] = 12.6F;
			dataSet[4, 1, 5] = 9.2F;
			dataSet[4, 2, 0] = 19F;
			dataSet[4, 2, 1] = 12.4F;
			dataSet[4, 2, 2] = 12.4F;
			dataSet[4, 2, 3] = 12F;
			dataSet[4, 2, 4] = 11.7F;
			dataSet[4, 2, 5] = 9.8F;
			dataSet[4, 3, 0] = 22F;
			dataSet[4, 3, 1] = 10.2F;
			dataSet[4, 3, 2] = 10.2F;
			dataSet[4, 3, 3] = 9.9F;
			dataSet[4, 3, 4] = 9.5F;
			dataSet[4, 3, 5] = 8F;

			// Assigned only after every cell is filled, so Data receives the complete array.
			Data = dataSet;
		}
	}
}
