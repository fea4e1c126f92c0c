/*
 * Supplies a second fixed 5 by 4 by 6 grid of nullable floats. It has the same layout and the same
 * slice, row and column labels as the other table class here, but its own cell values and its own
 * source note in Comment. The constructor fills every cell and then assigns the whole array to the
 * inherited Data property. In each slice, [i,0,0] is the slice label, [i,0,1..5] are the column
 * labels, [i,1..3,0] are the row labels, and the remaining cells are values.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
	/// <summary>
	/// All values are constant, so every instance holds the same table.
	/// </summary>
	internal class CoolingCapacityPerformanceU_140PE1E5_8xS_140PU1E5 : TableBase
	{
		public CoolingCapacityPerformanceU_140PE1E5_8xS_140PU1E5()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";

			// The grid has 120 cells, and each one is assigned below, so none is left null.
			float?[,,] data = new float?[5, 4, 6];
			data[0, 0, 0] = 23;
			data[0, 0, 1] = 25;
			data[0, 0, 2] = 30;
			data[0, 0, 3] = 35;
			data[0, 0, 4] = 40;
			data[0, 0, 5] = 46;
			// Row 1 of slice 0 runs 14.1, 14.1, 13.6, 12.6, 9.2, while the matching row of the
			// other table starts at 13.6.
			data[0, 1, 0] = 16;
			data[0, 1, 1] = 14.1F;
			data[0, 1, 2] = 14.1F;
			data[0, 1, 3] = 13.6F;
			data[0, 1, 4] = 12.6F;
			data[0, 1, 5] = 9.2F;
			data[0, 2, 0] = 19;
			data[0, 2, 1] = 15.1F;
			data[0, 2, 2] = 15.1F;
			data[0, 2, 3] = 14.5F;
			data[0, 2, 4] = 13.5F;
			data[0, 2, 5] = 9.8F;
			data[0, 3, 0] = 22;
			data[0, 3, 1] = 16.5F;
			data[0, 3, 2] = 16.5F;
			data[0, 3, 3] = 15.9F;
			data[0, 3, 4] = 14.8F;
			data[0, 3, 5] = 10.8F;
			data[1, 0, 0] = 25;
			data[1, 0, 1] = 25;
			data[1, 0, 2] = 30;
			data[1, 0, 3] = 35;
			data[1, 0, 4] = 40;
			data[1, 0, 5] = 46;
			data[1, 1, 0] = 16;
			data[1, 1, 1] = 14.6F;
			data[1, 1, 2] = 14.6F;
			data[1, 1, 3] = 14;
			data[1, 1, 4] = 13.1F;
			data[1, 1, 5] = 9.5F;
			data[1, 2, 0] = 19;
			data[1, 2, 1] = 15.6F;
			data[1, 2, 2] = 15.6F;
			data[1, 2, 3] = 15;
			data[1, 2, 4] = 13.9F;
			data[1, 2, 5] = 10.2F;
			data[1, 3, 0] = 22;
			data[1, 3, 1] = 17.1F;
			data[1, 3, 2] = 17.1F;
			data[1, 3, 3] = 16.4F;
			data[1, 3, 4] = 15.3F;
			data[1, 3, 5] = 11.2F;
			data[2, 0, 0] = 27;
			data[2, 0, 1] = 25;
			data[2, 0, 2] = 30;
			data[2, 0, 3] = 35;
			data[2, 0, 4] = 40;
			data[2, 0, 5] = 46;
			data[2, 1, 0] = 16;
			data[2, 1, 1] = 15.1F;
			data[2, 1, 2] = 15.1F;
			data[2, 1, 3] = 14.5F;
			data[2, 1, 4] = 13.5F;
			data[2, 1, 5] = 9.9F;
			data[2, 2, 0] = 19;
			data[2, 2, 1] = 16.1F;
			data[2, 2, 2] = 16.1F;
			data[2, 2, 3] = 15.5F;
			data[2, 2, 4] = 14.4F;
			data[2, 2, 5] = 10.5F;
			data[2, 3, 0] = 22;
			data[2, 3, 1] = 17.7F;
			data[2, 3, 2] = 17.7F;
			data[2, 3, 3] = 17;
			data[2, 3, 4] = 15.8F;
			data[2, 3, 5] = 11.5F;
			// Slice 3 is labelled 29. As in every slice, its row and column labels stay 16, 19, 22
			// and 25 to 46.
			data[3, 0, 0] = 29;
			data[3, 0, 1] = 25;
			data[3, 0, 2] = 30;
			data[3, 0, 3] = 35;
			data[3, 0, 4] = 40;
			data[3, 0, 5] = 46;
			data[3, 1, 0] = 16;
			data[3, 1, 1] = 15.3F;
			data[3, 1, 2] = 15.3F;
			data[3, 1, 3] = 14.7F;
			data[3, 1, 4] = 13.7F;
			data[3, 1, 5] = 10;
			data[3, 2, 0] = 19;
			data[3, 2, 1] = 16.4F;
			data[3, 2, 2] = 16.4F;
			data[3, 2, 3] = 15.7F;
			data[3, 2, 4] = 14.6F;
			data[3, 2, 5] = 10.7F;
			data[3, 3, 0] = 22;
			data[3, 3, 1] = 17.9F;
			data[3, 3, 2] = 17.9F;
			data[3, 3, 3] = 17.2F;
			data[3, 3, 4] = 16;
			data[3, 3, 5] = 11.7F;
			// Slice 4 carries the highest label, 32. Its row 3 holds the largest values in the
			// table, falling from 18.2 to 11.9.
			data[4, 0, 0] = 32;
			data[4, 0, 1] = 25;
			data[4, 0, 2] = 30;
			data[4, 0, 3] = 35;
			data[4, 0, 4] = 40;
			data[4, 0, 5] = 46;
			data[4, 1, 0] = 16;
			data[4, 1, 1] = 15.5F;
			data[4, 1, 2] = 15.5F;
			data[4, 1, 3] = 14.9F;
			data[4, 1, 4] = 13.9F;
			data[4, 1, 5] = 10.2F;
			data[4, 2, 0] = 19;
			data[4, 2, 1] = 16.6F;
			data[4, 2, 2] = 16.6F;
			// 16F is the same value as the plain 16 used elsewhere; the suffix has no effect.
			data[4, 2, 3] = 16F;
			data[4, 2, 4] = 14.8F;
			data[4, 2, 5] = 10.9F;
			data[4, 3, 0] = 22;
			data[4, 3, 1] = 18.2F;
			data[4, 3, 2] = 18.2F;
			data[4, 3, 3] = 17.5F;
			data[4, 3, 4] = 16.3F;
			data[4, 3, 5] = 11.9F;

			// Data receives the finished array in a single step.
			Data = data;
		}
	}
}
