/*
 * Fills TableBase's Comment and Data with a hard-coded grid for one equipment combination, with no
 * calculation involved. The float?[5,4,6] array is five 4×6 slices. In each slice, [i,0,0] is the
 * slice key, row 0 columns 1 to 5 are column headers, column 0 rows 1 to 3 are row headers, and
 * the remaining 3×5 cells are the readings.
 */
using System.Windows.Forms;

namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Has no members of its own beyond the constructor.
	/// </summary>
	internal class CoolingCapacityPerformanceU_140PEY1E8xCZ_280PAH1 : TableBase
	{
		/// <summary>
		///  Initializes a new instance of the <see cref="CoolingCapacityPerformanceU_140PEY1E8xCZ_280PAH1"/> class.
		/// </summary>
		public CoolingCapacityPerformanceU_140PEY1E8xCZ_280PAH1()
		{
			Comment = "FROM SM830211-11CE_captables.pdf";
			// Indexed as slice, row, column. Each of the 120 cells gets a literal below, so the
			// nullable elements all end up holding values.
			var tmp = new float?[5, 4, 6];
			// Slice 0 is keyed 23. The column headers that follow, 25, 30, 35, 40 and 43, are the
			// same in all five slices.
			tmp[0, 0, 0] = 23;
			tmp[0, 0, 1] = 25;
			tmp[0, 0, 2] = 30;
			tmp[0, 0, 3] = 35;
			tmp[0, 0, 4] = 40;
			tmp[0, 0, 5] = 43;
			// Row headers 16, 19 and 22 sit in column 0 of every slice. Worked case: [0,2,*] is
			// header 19, with 15.1 under column header 25 and 9.8 under 43.
			tmp[0, 1, 0] = 16;
			tmp[0, 1, 1] = 14.1F;
			tmp[0, 1, 2] = 14.1F;
			tmp[0, 1, 3] = 13.6F;
			tmp[0, 1, 4] = 12.6F;
			tmp[0, 1, 5] = 9.2F;
			tmp[0, 2, 0] = 19;
			tmp[0, 2, 1] = 15.1F;
			tmp[0, 2, 2] = 15.1F;
			tmp[0, 2, 3] = 14.5F;
			tmp[0, 2, 4] = 13.5F;
			tmp[0, 2, 5] = 9.8F;
			tmp[0, 3, 0] = 22;
			tmp[0, 3, 1] = 16.5F;
			tmp[0, 3, 2] = 16.5F;
			tmp[0, 3, 3] = 15.9F;
			tmp[0, 3, 4] = 14.8F;
			tmp[0, 3, 5] = 10.8F;
			// Keys grow slice by slice (23, 25, 27, 29, 32), and each interior cell grows with
			// them: [*,3,5] reads 10.8, 11.2, 11.5, 11.7, 11.9.
			tmp[1, 0, 0] = 25;
			tmp[1, 0, 1] = 25;
			tmp[1, 0, 2] = 30;
			tmp[1, 0, 3] = 35;
			tmp[1, 0, 4] = 40;
			tmp[1, 0, 5] = 43;
			tmp[1, 1, 0] = 16;
			tmp[1, 1, 1] = 14.6F;
			tmp[1, 1, 2] = 14.6F;
			tmp[1, 1, 3] = 14;
			tmp[1, 1, 4] = 13.1F;
			tmp[1, 1, 5] = 9.5F;
			tmp[1, 2, 0] = 19;
			tmp[1, 2, 1] = 15.6F;
			tmp[1, 2, 2] = 15.6F;
			tmp[1, 2, 3] = 15;
			tmp[1, 2, 4] = 13.9F;
			tmp[1, 2, 5] = 10.2F;
			tmp[1, 3, 0] = 22;
			tmp[1, 3, 1] = 17.1F;
			tmp[1, 3, 2] = 17.1F;
			tmp[1, 3, 3] = 16.4F;
			tmp[1, 3, 4] = 15.3F;
			tmp[1, 3, 5] = 11.2F;
			tmp[2, 0, 0] = 27;
			tmp[2, 0, 1] = 25;
			tmp[2, 0, 2] = 30;
			tmp[2, 0, 3] = 35;
			tmp[2, 0, 4] = 40;
			tmp[2, 0, 5] = 43;
			tmp[2, 1, 0] = 16;
			tmp[2, 1, 1] = 15.1F;
			tmp[2, 1, 2] = 15.1F;
			tmp[2, 1, 3] = 14.5F;
			tmp[2, 1, 4] = 13.5F;
			tmp[2, 1, 5] = 9.9F;
			tmp[2, 2, 0] = 19;
			tmp[2, 2, 1] = 16.1F;
			tmp[2, 2, 2] = 16.1F;
			tmp[2, 2, 3] = 15.5F;
			tmp[2, 2, 4] = 14.4F;
			tmp[2, 2, 5] = 10.5F;
			tmp[2, 3, 0] = 22;
			tmp[2, 3, 1] = 17.7F;
			tmp[2, 3, 2] = 17.7F;
			tmp[2, 3, 3] = 17;
			tmp[2, 3, 4] = 15.8F;
			tmp[2, 3, 5] = 11.5F;
			tmp[3, 0, 0] = 29;
			tmp[3, 0, 1] = 25;
			tmp[3, 0, 2] = 30;
			tmp[3, 0, 3] = 35;
			tmp[3, 0, 4] = 40;
			tmp[3, 0, 5] = 43;
			tmp[3, 1, 0] = 16;
			tmp[3, 1, 1] = 15.3F;
			tmp[3, 1, 2] = 15.3F;
			tmp[3, 1, 3] = 14.7F;
			tmp[3, 1, 4] = 13.7F;
			tmp[3, 1, 5] = 10;
			tmp[3, 2, 0] = 19;
			tmp[3, 2, 1] = 16.4F;
			tmp[3, 2, 2] = 16.4F;
			tmp[3, 2, 3] = 15.7F;
			tmp[3, 2, 4] = 14.6F;
			tmp[3, 2, 5] = 10.7F;
			tmp[3, 3, 0] = 22;
			tmp[3, 3, 1] = 17.9F;
			tmp[3, 3, 2] = 17.9F;
			tmp[3, 3, 3] = 17.2F;
			tmp[3, 3, 4] = 16;
			tmp[3, 3, 5] = 11.7F;
			tmp[4, 0, 0] = 32;
			tmp[4, 0, 1] = 25;
			tmp[4, 0, 2] = 30;
			tmp[4, 0, 3] = 35;
			tmp[4, 0, 4] = 40;
			tmp[4, 0, 5] = 43;
			tmp[4, 1, 0] = 16;
			tmp[4, 1, 1] = 15.5F;
			tmp[4, 1, 2] = 15.5F;
			tmp[4, 1, 3] = 14.9F;
			tmp[4, 1, 4] = 13.9F;
			tmp[4, 1, 5] = 10.2F;
			tmp[4, 2, 0] = 19;
			tmp[4, 2, 1] = 16.6F;
			tmp[4, 2, 2] = 16.6F;
			tmp[4, 2, 3] = 16;
			tmp[4, 2, 4] = 14.8F;
			tmp[4, 2, 5] = 10.9F;
			tmp[4, 3, 0] = 22;
			tmp[4, 3, 1] = 18.2F;
			tmp[4, 3, 2] = 18.2F;
			tmp[4, 3, 3] = 17.5F;
			tmp[4, 3, 4] = 16.3F;
			tmp[4, 3, 5] = 11.9F;
			// The array is handed over only once it is complete.
			Data = tmp;
		}
	}
}
