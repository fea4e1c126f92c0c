/*
 * Builds one fixed lookup table and passes it to TableBase through Data as a three-dimensional
 * array of nullable floats, with a source label in Comment. Nothing is computed: the constructor
 * fills all 120 cells of a 5×4×6 array with literal values and assigns it once at the end, so
 * every instance carries identical data.
 */
using System;
using System.Windows.Forms;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// P(U) = f(t2, t1, I)
    /// TH = f(I)
    /// </summary>
    internal class CoolingPowerConsumptionU_60PE1E5xS_60PU1E5 : TableBase
    {
        /// <summary>
        /// Runs after the TableBase constructor; Comment and Data are set only here, as this class
        /// has no other member.
        /// </summary>
        public CoolingPowerConsumptionU_60PE1E5xS_60PU1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexed as [slice, row, column], so each of the 5 slices is a 4×6 grid. Every one of
            // the 120 cells is assigned below, so no element stays null despite the nullable type.
            Single?[, ,] data= new Single?[5,4,6];
			// Cell [i,0,0] is the only value that differs between slices: 23, 25, 27, 29 and 32
			// for i = 0 to 4. In every slice, row 0 at columns 1–5 holds 25, 30, 35, 40, 46 and
			// column 0 at rows 1–3 holds 16, 19, 22. The remaining 3×5 cells also repeat
			// unchanged, so data[0,2,3] and data[4,2,3] are both 2.00.
			data[0,0,0] = 23F;
			data[0,0,1] = 25F;
			data[0,0,2] = 30F;
			data[0,0,3] = 35F;
			data[0,0,4] = 40F;
			data[0,0,5] = 46F;
			data[0,1,0] = 16F;
			data[0,1,1] = 1.70F;
			data[0,1,2] = 1.82F;
			data[0,1,3] = 1.96F;
			data[0,1,4] = 1.97F;
			data[0,1,5] = 1.84F;
			data[0,2,0] = 19F;
			data[0,2,1] = 1.76F;
			data[0,2,2] = 1.88F;
			data[0,2,3] = 2.00F;
			data[0,2,4] = 1.99F;
			data[0,2,5] = 1.86F;
			data[0,3,0] = 22F;
			data[0,3,1] = 1.84F;
			data[0,3,2] = 1.95F;
			data[0,3,3] = 2.06F;
			data[0,3,4] = 2.01F;
			data[0,3,5] = 1.88F;
			// Slice 1 copies slice 0 except cell [1,0,0]. A corrected entry must be changed in all
			// five slices, or the slices will disagree at that position.
			data[1,0,0] = 25F;
			data[1,0,1] = 25F;
			data[1,0,2] = 30F;
			data[1,0,3] = 35F;
			data[1,0,4] = 40F;
			data[1,0,5] = 46F;
			data[1,1,0] = 16F;
			data[1,1,1] = 1.70F;
			data[1,1,2] = 1.82F;
			data[1,1,3] = 1.96F;
			data[1,1,4] = 1.97F;
			data[1,1,5] = 1.84F;
			data[1,2,0] = 19F;
			data[1,2,1] = 1.76F;
			data[1,2,2] = 1.88F;
			data[1,2,3] = 2.00F;
			data[1,2,4] = 1.99F;
			data[1,2,5] = 1.86F;
			data[1,3,0] = 22F;
			data[1,3,1] = 1.84F;
			data[1,3,2] = 1.95F;
			data[1,3,3] = 2.06F;
			data[1,3,4] = 2.01F;
			data[1,3,5] = 1.88F;
			data[2,0,0] = 27F;
			data[2,0,1] = 25F;
			data[2,0,2] = 30F;
			data[2,0,3] = 35F;
			data[2,0,4] = 40F;
			data[2,0,5] = 46F;
			data[2,1,0] = 16F;
			data[2,1,1] = 1.70F;
			data[2,1,2] = 1.82F;
			data[2,1,3] = 1.96F;
			data[2,1,4] = 1.97F;
			data[2,1,5] = 1.84F;
			data[2,2,0] = 19F;
			data[2,2,1] = 1.76F;
			data[2,2,2] = 1.88F;
			data[2,2,3] = 2.00F;
			data[2,2,4] = 1.99F;
			data[2,2,5] = 1.86F;
			data[2,3,0] = 22F;
			data[2,3,1] = 1.84F;
			data[2,3,2] = 1.95F;
			data[2,3,3] = 2.06F;
			data[2,3,4] = 2.01F;
			data[2,3,5] = 1.88F;
			data[3,0,0] = 29F;
			data[3,0,1] = 25F;
			data[3,0,2] = 30F;
			data[3,0,3] = 35F;
			data[3,0,4] = 40F;
			data[3,0,5] = 46F;
			data[3,1,0] = 16F;
			data[3,1,1] = 1.70F;
			data[3,1,2] = 1.82F;
			data[3,1,3] = 1.96F;
			data[3,1,4] = 1.97F;
			data[3,1,5] = 1.84F;
			data[3,2,0] = 19F;
			data[3,2,1] = 1.76F;
			data[3,2,2] = 1.88F;
			data[3,2,3] = 2.00F;
			data[3,2,4] = 1.99F;
			data[3,2,5] = 1.86F;
			data[3,3,0] = 22F;
			data[3,3,1] = 1.84F;
			data[3,3,2] = 1.95F;
			data[3,3,3] = 2.06F;
			data[3,3,4] = 2.01F;
			data[3,3,5] = 1.88F;
			data[4,0,0] = 32F;
			data[4,0,1] = 25F;
			data[4,0,2] = 30F;
			data[4,0,3] = 35F;
			data[4,0,4] = 40F;
			data[4,0,5] = 46F;
			data[4,1,0] = 16F;
			data[4,1,1] = 1.70F;
			data[4,1,2] = 1.82F;
			data[4,1,3] = 1.96F;
			data[4,1,4] = 1.97F;
			data[4,1,5] = 1.84F;
			data[4,2,0] = 19F;
			data[4,2,1] = 1.76F;
			data[4,2,2] = 1.88F;
			data[4,2,3] = 2.00F;
			data[4,2,4] = 1.99F;
			data[4,2,5] = 1.86F;
			data[4,3,0] = 22F;
			data[4,3,1] = 1.84F;
			data[4,3,2] = 1.95F;
			data[4,3,3] = 2.06F;
			data[4,3,4] = 2.01F;
			data[4,3,5] = 1.88F;
			// The array reaches Data in one assignment, only after all cells are filled.
			Data = data;
        }
    }
}
