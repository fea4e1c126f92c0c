/*
 * Fills a 5 by 4 by 6 array of nullable floats in the constructor and publishes it through the
 * inherited Data member, with a source note in Comment. Every one of the 120 cells gets a value.
 * Each slice is a grid with heading values in row 0 and column 0 and readings in rows 1 to 3,
 * columns 1 to 5, and the slices differ only in their corner cell.
 */
namespace Vrf.Core.DataTables
{
	internal class CoolingCapacityPerformanceU_71PEY1E5xS_36PU1E5x2 : TableBase
	{
		public CoolingCapacityPerformanceU_71PEY1E5xS_36PU1E5x2()
		{
			Comment = "FROM SM830211-11CE_captables.pdf";

			// The dimensions are [slice, row, column]. Adding a row or column means resizing here
			// and filling every slice, or the new cells stay null.
			float?[,,] array = new float?[5, 4, 6];
			// The corner [s,0,0] rises with the slice: 23, 25, 27, 29, 32. The rest of row 0 is
			// 25, 30, 35, 40, 43 in each slice.
			array[0, 0, 0] = 23f;
			array[0, 0, 1] = 25f;
			array[0, 0, 2] = 30f;
			array[0, 0, 3] = 35f;
			array[0, 0, 4] = 40f;
			array[0, 0, 5] = 43f;
			// In each column the values grow with the row, for example column 1 reads 7.9, 8.5,
			// 9.2 for rows 1 to 3, headed 16, 19, 22.
			array[0, 1, 0] = 16f;
			array[0, 1, 1] = 7.9f;
			array[0, 1, 2] = 7.5f;
			array[0, 1, 3] = 7.2f;
			array[0, 1, 4] = 6.1f;
			array[0, 1, 5] = 5.5f;
			array[0, 2, 0] = 19f;
			array[0, 2, 1] = 8.5f;
			array[0, 2, 2] = 8.1f;
			array[0, 2, 3] = 7.7f;
			array[0, 2, 4] = 6.5f;
			array[0, 2, 5] = 5.9f;
			array[0, 3, 0] = 22f;
			array[0, 3, 1] = 9.2f;
			array[0, 3, 2] = 8.8f;
			array[0, 3, 3] = 8.4f;
			array[0, 3, 4] = 7.1f;
			array[0, 3, 5] = 6.4f;
			array[1, 0, 0] = 25f;
			array[1, 0, 1] = 25f;
			array[1, 0, 2] = 30f;
			array[1, 0, 3] = 35f;
			array[1, 0, 4] = 40f;
			array[1, 0, 5] = 43f;
			array[1, 1, 0] = 16f;
			array[1, 1, 1] = 7.9f;
			array[1, 1, 2] = 7.5f;
			array[1, 1, 3] = 7.2f;
			array[1, 1, 4] = 6.1f;
			array[1, 1, 5] = 5.5f;
			array[1, 2, 0] = 19f;
			array[1, 2, 1] = 8.5f;
			array[1, 2, 2] = 8.1f;
			array[1, 2, 3] = 7.7f;
			array[1, 2, 4] = 6.5f;
			array[1, 2, 5] = 5.9f;
			array[1, 3, 0] = 22f;
			array[1, 3, 1] = 9.2f;
			array[1, 3, 2] = 8.8f;
			array[1, 3, 3] = 8.4f;
			array[1, 3, 4] = 7.1f;
			array[1, 3, 5] = 6.4f;
			array[2, 0, 0] = 27f;
			array[2, 0, 1] = 25f;
			array[2, 0, 2] = 30f;
			array[2, 0, 3] = 35f;
			array[2, 0, 4] = 40f;
			array[2, 0, 5] = 43f;
			array[2, 1, 0] = 16f;
			array[2, 1, 1] = 7.9f;
			array[2, 1, 2] = 7.5f;
			array[2, 1, 3] = 7.2f;
			array[2, 1, 4] = 6.1f;
			array[2, 1, 5] = 5.5f;
			array[2, 2, 0] = 19f;
			array[2, 2, 1] = 8.5f;
			array[2, 2, 2] = 8.1f;
			array[2, 2, 3] = 7.7f;
			array[2, 2, 4] = 6.5f;
			array[2, 2, 5] = 5.9f;
			array[2, 3, 0] = 22f;
			array[2, 3, 1] = 9.2f;
			array[2, 3, 2] = 8.8f;
			array[2, 3, 3] = 8.4f;
			array[2, 3, 4] = 7.1f;
			array[2, 3, 5] = 6.4f;
			array[3, 0, 0] = 29f;
			array[3, 0, 1] = 25f;
			array[3, 0, 2] = 30f;
			array[3, 0, 3] = 35f;
			array[3, 0, 4] = 40f;
			array[3, 0, 5] = 43f;
			array[3, 1, 0] = 16f;
			array[3, 1, 1] = 7.9f;
			array[3, 1, 2] = 7.5f;
			array[3, 1, 3] = 7.2f;
			array[3, 1, 4] = 6.1f;
			array[3, 1, 5] = 5.5f;
			array[3, 2, 0] = 19f;
			array[3, 2, 1] = 8.5f;
			array[3, 2, 2] = 8.1f;
			array[3, 2, 3] = 7.7f;
			array[3, 2, 4] = 6.5f;
			array[3, 2, 5] = 5.9f;
			array[3, 3, 0] = 22f;
			array[3, 3, 1] = 9.2f;
			array[3, 3, 2] = 8.8f;
			array[3, 3, 3] = 8.4f;
			array[3, 3, 4] = 7.1f;
			array[3, 3, 5] = 6.4f;
			// Last slice, corner 32. Its other 23 cells match the earlier slices.
			array[4, 0, 0] = 32f;
			array[4, 0, 1] = 25f;
			array[4, 0, 2] = 30f;
			array[4, 0, 3] = 35f;
			array[4, 0, 4] = 40f;
			array[4, 0, 5] = 43f;
			array[4, 1, 0] = 16f;
			array[4, 1, 1] = 7.9f;
			array[4, 1, 2] = 7.5f;
			array[4, 1, 3] = 7.2f;
			array[4, 1, 4] = 6.1f;
			array[4, 1, 5] = 5.5f;
			array[4, 2, 0] = 19f;
			array[4, 2, 1] = 8.5f;
			array[4, 2, 2] = 8.1f;
			array[4, 2, 3] = 7.7f;
			array[4, 2, 4] = 6.5f;
			array[4, 2, 5] = 5.9f;
			array[4, 3, 0] = 22f;
			array[4, 3, 1] = 9.2f;
			array[4, 3, 2] = 8.8f;
			array[4, 3, 3] = 8.4f;
			array[4, 3, 4] = 7.1f;
			array[4, 3, 5] = 6.4f;
			// Set once at the end of the constructor, after the full fill.
			Data = array;
		}
	}
}
