/*
 * Builds, in the constructor, a fixed table with the same 5 by 4 by 6 layout as
 * SensibleHeatCapacityU_250PE1E8xS_125PT1E5x2, and passes it to TableBase through Comment and
 * Data. The lead values, column keys and row keys match that table cell for cell. Only the
 * readings differ: each one here is 0.1 to 0.3 lower than the matching cell there, for example
 * [0,1,1] is 9.2 against 9.4.
 */
namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Heat capacity
	/// 
	/// </summary>
	internal class SensibleHeatCapacityU_250PE1E8xS_125PT2E5x2 : TableBase
	{
		/// <summary>
		/// Heat capacity
		/// 
		/// FROM FILE SM830211-05_captables.pdf
		/// </summary>
		public SensibleHeatCapacityU_250PE1E8xS_125PT2E5x2()
		{
			// Stores the source reference given in the constructor's doc comment, so the table
			// carries it at run time.
			Comment = "FROM FILE SM830211-05_captables.pdf";

			// The indices are slice, row and column. All 120 cells are assigned below, so none of
			// the nullable elements stays null here.
			float?[,,] dataSet = new float?[5, 4, 6];
			// Row 0 of each slice holds its lead value (23, 25, 27, 29, 32 for slices 0 to 4) and
			// then the five column keys 25, 30, 35, 40 and 46.
			dataSet[0, 0, 0] = 23F;
			dataSet[0, 0, 1] = 25F;
			dataSet[0, 0, 2] = 30F;
			dataSet[0, 0, 3] = 35F;
			dataSet[0, 0, 4] = 40F;
			dataSet[0, 0, 5] = 46F;
			// Each reading row starts with its key (16, 19 or 22), followed by five readings that
			// shrink as that key grows. For example, column 1 of this slice runs 9.2, 7.1, 5.
			dataSet[0, 1, 0] = 16F;
			dataSet[0, 1, 1] = 9.2F;
			dataSet[0, 1, 2] = 9.3F;
			dataSet[0, 1, 3] = 8.9F;
			dataSet[0, 1, 4] = 8.7F;
			dataSet[0, 1, 5] = 7.2F;
			dataSet[0, 2, 0] = 19F;
			dataSet[0, 2, 1] = 7.1F;
			dataSet[0, 2, 2] = 7.1F;
			dataSet[0, 2, 3] = 6.9F;
			dataSet[0, 2, 4] = 6.6F;
			dataSet[0, 2, 5] = 5.2F;
			dataSet[0, 3, 0] = 22F;
			dataSet[0, 3, 1] = 5F;
			dataSet[0, 3, 2] = 5.1F;
			dataSet[0, 3, 3] = 4.8F;
			dataSet[0, 3, 4] = 4.5F;
			dataSet[0, 3, 5] = 3.2F;
			dataSet[1, 0, 0] = 25F;
			dataSet[1, 0, 1] = 25F;
			dataSet[1, 0, 2] = 30F;
			dataSet[1, 0, 3] = 35F;
			dataSet[1, 0, 4] = 40F;
			dataSet[1, 0, 5] = 46F;
			dataSet[1, 1, 0] = 16F;
			dataSet[1, 1, 1] = 10.9F;
			dataSet[1, 1, 2] = 10.9F;
			dataSet[1, 1, 3] = 10.6F;
			dataSet[1, 1, 4] = 10.3F;
			dataSet[1, 1, 5] = 8.4F;
			dataSet[1, 2, 0] = 19F;
			dataSet[1, 2, 1] = 8.8F;
			dataSet[1, 2, 2] = 8.7F;
			dataSet[1, 2, 3] = 8.4F;
			dataSet[1, 2, 4] = 8.1F;
			dataSet[1, 2, 5] = 6.7F;
			dataSet[1, 3, 0] = 22F;
			dataSet[1, 3, 1] = 6.5F;
			dataSet[1, 3, 2] = 6.6F;
			dataSet[1, 3, 3] = 6.3F;
			dataSet[1, 3, 4] = 6F;
			dataSet[1, 3, 5] = 4.7F;
			dataSet[2, 0, 0] = 27F;
			dataSet[2, 0, 1] = 25F;
			dataSet[2, 0, 2] = 30F;
			dataSet[2, 0, 3] = 35F;
			dataSet[2, 0, 4] = 40F;
			dataSet[2, 0, 5] = 46F;
			dataSet[2, 1, 0] = 16F;
			dataSet[2, 1, 1] = 12.6F;
			dataSet[2, 1, 2] = 12.7F;
			dataSet[2, 1, 3] = 12.3F;
			dataSet[2, 1, 4] = 12F;
			dataSet[2, 1, 5] = 8.7F;
			dataSet[2, 2, 0] = 19F;
			dataSet[2, 2, 1] = 10.4F;
			dataSet[2, 2, 2] = 10.5F;
			dataSet[2, 2, 3] = 10.1F;
			dataSet[2, 2, 4] = 9.8F;
			dataSet[2, 2, 5] = 8.3F;
			dataSet[2, 3, 0] = 22F;
			dataSet[2, 3, 1] = 8.3F;
			dataSet[2, 3, 2] = 8.3F;
			dataSet[2, 3, 3] = 8F;
			dataSet[2, 3, 4] = 7.7F;
			dataSet[2, 3, 5] = 6.2F;
			dataSet[3, 0, 0] = 29F;
			dataSet[3, 0, 1] = 25F;
			dataSet[3, 0, 2] = 30F;
			dataSet[3, 0, 3] = 35F;
			dataSet[3, 0, 4] = 40F;
			dataSet[3, 0, 5] = 46F;
			dataSet[3, 1, 0] = 16F;
			dataSet[3, 1, 1] = 13.5F;
			dataSet[3, 1, 2] = 13.5F;
			dataSet[3, 1, 3] = 13F;
			dataSet[3, 1, 4] = 12.2F;
			dataSet[3, 1, 5] = 8.8F;
			dataSet[3, 2, 0] = 19F;
			dataSet[3, 2, 1] = 12F;
			dataSet[3, 2, 2] = 12F;
			dataSet[3, 2, 3] = 11.6F;
			dataSet[3, 2, 4] = 11.3F;
			dataSet[3, 2, 5] = 9.5F;
			dataSet[3, 3, 0] = 22F;
			dataSet[3, 3, 1] = 9.8F;
			dataSet[3, 3, 2] = 9.9F;
			dataSet[3, 3, 3] = 9.6F;
			dataSet[3, 3, 4] = 9.2F;
			dataSet[3, 3, 5] = 7.8F;
			// In the last slice the readings are highest for each cell. For example, [i,1,1]
			// climbs 9.2, 10.9, 12.6, 13.5 and 13.7 across slices 0 to 4.
			dataSet[4, 0, 0] = 32F;
			dataSet[4, 0, 1] = 25F;
			dataSet[4, 0, 2] = 30F;
			dataSet[4, 0, 3] = 35F;
			dataSet[4, 0, 4] = 40F;
			dataSet[4, 0, 5] = 46F;
			dataSet[4, 1, 0] = 16F;
			dataSet[4, 1, 1] = 13.7F;
			dataSet[4, 1, 2] = 13.7F;
			dataSet[4, 1, 3] = 13.2F;
			dataSet[4, 1, 4] = 12.4F;
			dataSet[4, 1, 5] = 9F;
			dataSet[4, 2, 0] = 19F;
			dataSet[4, 2, 1] = 12.2F;
			dataSet[4, 2, 2] = 12.2F;
			dataSet[4, 2, 3] = 11.7F;
			dataSet[4, 2, 4] = 11.5F;
			dataSet[4, 2, 5] = 9.6F;
			dataSet[4, 3, 0] = 22F;
			dataSet[4, 3, 1] = 10F;
			dataSet[4, 3, 2] = 10F;
			dataSet[4, 3, 3] = 9.7F;
			dataSet[4, 3, 4] = 9.3F;
			dataSet[4, 3, 5] = 7.8F;

			// Set last, so the table is exposed only once it is fully populated.
			Data = dataSet;
		}
	}
}
