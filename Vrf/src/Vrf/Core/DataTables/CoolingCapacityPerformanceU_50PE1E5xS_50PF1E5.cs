/*
 * Builds a fixed three-dimensional table of nullable floats and passes it, with a source reference
 * in Comment, to the TableBase it inherits from. The constructor does all the work: it allocates a
 * 5 by 4 by 6 array, fills every one of its 120 cells by hand, then assigns it to Data, so no cell
 * stays null. Across the five slices on the first index, only cell [i,0,0] changes (23, 25, 27,
 * 29, 32); each slice's other 23 cells repeat the same numbers.
 */
#pragma warning disable 1591

namespace Vrf.Core.DataTables
{
	
	internal class CoolingCapacityPerformanceU_50PE1E5xS_50PF1E5 : TableBase
	{
		public CoolingCapacityPerformanceU_50PE1E5xS_50PF1E5()
		{
			Comment = "FROM SM830211-11CE_captables.pdf";
			// Bounds are 5, 4 and 6; any literal index below outside them makes the constructor
			// throw IndexOutOfRangeException.
			float?[,,] data = new float?[5,4,6]; 
			// In row 0 of each slice, element 0 is the per-slice value and elements 1 to 5 rise:
			// 25, 30, 35, 40, 46.
			data[0,0,0] = 23.0F;
			data[0,0,1] = 25.0F;
			data[0,0,2] = 30.0F;
			data[0,0,3] = 35.0F;
			data[0,0,4] = 40.0F;
			data[0,0,5] = 46.0F;

			// Rows 1 to 3 start with 16, 19 and 22, and their elements 1 to 5 fall left to right,
			// e.g. row 1 goes from 5.9 down to 3.9.
			data[0,1,0] = 16.0F;
			data[0,1,1] = 5.9F;
			data[0,1,2] = 5.6F;
			data[0,1,3] = 5.2F;
			data[0,1,4] = 5.0F;
			data[0,1,5] = 3.9F;

			data[0,2,0] = 19.0F;
			data[0,2,1] = 6.4F;
			data[0,2,2] = 6.0F;
			data[0,2,3] = 5.6F;
			data[0,2,4] = 5.4F;
			data[0,2,5] = 4.2F;

			data[0,3,0] = 22.0F;
			data[0,3,1] = 7.0F;
			data[0,3,2] = 6.5F;
			data[0,3,3] = 6.1F;
			data[0,3,4] = 5.9F;
			data[0,3,5] = 4.6F;

			data[1,0,0] = 25.0F;
			data[1,0,1] = 25.0F;
			data[1,0,2] = 30.0F;
			data[1,0,3] = 35.0F;
			data[1,0,4] = 40.0F;
			data[1,0,5] = 46.0F;
			
			data[1,1,0] = 16.0F;
			data[1,1,1] = 5.9F;
			data[1,1,2] = 5.6F;
			data[1,1,3] = 5.2F;
			data[1,1,4] = 5.0F;
			data[1,1,5] = 3.9F;
			
			data[1,2,0] = 19.0F;
			data[1,2,1] = 6.4F;
			data[1,2,2] = 6.0F;
			data[1,2,3] = 5.6F;
			data[1,2,4] = 5.4F;
			data[1,2,5] = 4.2F;
			
			data[1,3,0] = 22.0F;
			data[1,3,1] = 7.0F;
			data[1,3,2] = 6.5F;
			data[1,3,3] = 6.1F;
			data[1,3,4] = 5.9F;
			data[1,3,5] = 4.6F;

			data[2,0,0] = 27.0F;
			data[2,0,1] = 25.0F;
			data[2,0,2] = 30.0F;
			data[2,0,3] = 35.0F;
			data[2,0,4] = 40.0F;
			data[2,0,5] = 46.0F;
			
			data[2,1,0] = 16.0F;
			data[2,1,1] = 5.9F;
			data[2,1,2] = 5.6F;
			data[2,1,3] = 5.2F;
			data[2,1,4] = 5.0F;
			data[2,1,5] = 3.9F;

			data[2,2,0] = 19.0F;
			data[2,2,1] = 6.4F;
			data[2,2,2] = 6.0F;
			data[2,2,3] = 5.6F;
			data[2,2,4] = 5.4F;
			data[2,2,5] = 4.2F;
			
			data[2,3,0] = 22.0F;
			data[2,3,1] = 7.0F;
			data[2,3,2] = 6.5F;
			data[2,3,3] = 6.1F;
			data[2,3,4] = 5.9F;
			data[2,3,5] = 4.6F;

			data[3,0,0] = 29.0F;
			data[3,0,1] = 25.0F;
			data[3,0,2] = 30.0F;
			data[3,0,3] = 35.0F;
			data[3,0,4] = 40.0F;
			data[3,0,5] = 46.0F;

			data[3,1,0] = 16.0F;
			data[3,1,1] = 5.9F;
			data[3,1,2] = 5.6F;
			data[3,1,3] = 5.2F;
			data[3,1,4] = 5.0F;
			data[3,1,5] = 3.9F;

			data[3,2,0] = 19.0F;
			data[3,2,1] = 6.4F;
			data[3,2,2] = 6.0F;
			data[3,2,3] = 5.6F;
			data[3,2,4] = 5.4F;
			data[3,2,5] = 4.2F;
			
			data[3,3,0] = 22.0F;
			data[3,3,1] = 7.0F;
			data[3,3,2] = 6.5F;
			data[3,3,3] = 6.1F;
			data[3,3,4] = 5.9F;
			data[3,3,5] = 4.6F;

			data[4,0,0] = 32.0F;
			data[4,0,1] = 25.0F;
			data[4,0,2] = 30.0F;
			data[4,0,3] = 35.0F;
			data[4,0,4] = 40.0F;
			data[4,0,5] = 46.0F;
			
			data[4,1,0] = 16.0F;
			data[4,1,1] = 5.9F;
			data[4,1,2] = 5.6F;
			data[4,1,3] = 5.2F;
			data[4,1,4] = 5.0F;
			data[4,1,5] = 3.9F;
			
			data[4,2,0] = 19.0F;
			data[4,2,1] = 6.4F;
			data[4,2,2] = 6.0F;
			data[4,2,3] = 5.6F;
			data[4,2,4] = 5.4F;
			data[4,2,5] = 4.2F;
			
			data[4,3,0] = 22.0F;
			data[4,3,1] = 7.0F;
			data[4,3,2] = 6.5F;
			data[4,3,3] = 6.1F;
			data[4,3,4] = 5.9F;
			data[4,3,5] = 4.6F;
			// Data gets the array reference only after every cell is set.
			Data = data;
		}
	}


}
