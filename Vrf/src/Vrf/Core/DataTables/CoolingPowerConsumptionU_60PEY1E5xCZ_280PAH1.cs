/*
 * Builds one fixed lookup table and passes it to TableBase through Data as a three-dimensional
 * array of nullable floats, with a source label in Comment. The constructor fills all 120 cells of
 * a 5×4×6 array with literal values and assigns it once, so every instance holds the same data;
 * the layout matches the previous table but with its own values.
 */
using System;
using System.Windows.Forms;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// P(U) = f(t2, t1, I)
    /// TH = f(I)
    /// </summary>
    internal class CoolingPowerConsumptionU_60PEY1E5xCZ_280PAH1 : TableBase
    {
        /// <summary>
        /// Runs after the TableBase constructor; Comment and Data are set only here.
        /// </summary>
        public CoolingPowerConsumptionU_60PEY1E5xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexed as [slice, row, column]; all 120 cells are assigned below, so none stays
            // null.
            Single?[, ,] data= new Single?[5,4,6];
			// Only cell [i,0,0] varies by slice (23, 25, 27, 29, 32). Row 0 ends at 43 here rather
			// than 46. Within each row, entries rise up to column 3 and then fall: row 3 gives
			// 2.57, 2.81, 3.06, 2.69, 2.45.
			data[0,0,0] = 23F;
			data[0,0,1] = 25F;
			data[0,0,2] = 30F;
			data[0,0,3] = 35F;
			data[0,0,4] = 40F;
			data[0,0,5] = 43F;
			data[0,1,0] = 16F;
			data[0,1,1] = 2.37F;
			data[0,1,2] = 2.60F;
			data[0,1,3] = 2.82F;
			data[0,1,4] = 2.48F;
			data[0,1,5] = 2.26F;
			data[0,2,0] = 19F;
			data[0,2,1] = 2.47F;
			data[0,2,2] = 2.70F;
			data[0,2,3] = 2.94F;
			data[0,2,4] = 2.59F;
			data[0,2,5] = 2.36F;
			data[0,3,0] = 22F;
			data[0,3,1] = 2.57F;
			data[0,3,2] = 2.81F;
			data[0,3,3] = 3.06F;
			data[0,3,4] = 2.69F;
			data[0,3,5] = 2.45F;
			// Slice 1 repeats slice 0 apart from [1,0,0]; any change to an entry has to be copied
			// into all five slices.
			data[1,0,0] = 25F;
			data[1,0,1] = 25F;
			data[1,0,2] = 30F;
			data[1,0,3] = 35F;
			data[1,0,4] = 40F;
			data[1,0,5] = 43F;
			data[1,1,0] = 16F;
			data[1,1,1] = 2.37F;
			data[1,1,2] = 2.60F;
			data[1,1,3] = 2.82F;
			data[1,1,4] = 2.48F;
			data[1,1,5] = 2.26F;
			data[1,2,0] = 19F;
			data[1,2,1] = 2.47F;
			data[1,2,2] = 2.70F;
			data[1,2,3] = 2.94F;
			data[1,2,4] = 2.59F;
			data[1,2,5] = 2.36F;
			data[1,3,0] = 22F;
			data[1,3,1] = 2.57F;
			data[1,3,2] = 2.81F;
			data[1,3,3] = 3.06F;
			data[1,3,4] = 2.69F;
			data[1,3,5] = 2.45F;
			data[2,0,0] = 27F;
			data[2,0,1] = 25F;
			data[2,0,2] = 30F;
			data[2,0,3] = 35F;
			data[2,0,4] = 40F;
			data[2,0,5] = 43F;
			data[2,1,0] = 16F;
			data[2,1,1] = 2.37F;
			data[2,1,2] = 2.60F;
			data[2,1,3] = 2.82F;
			data[2,1,4] = 2.48F;
			data[2,1,5] = 2.26F;
			data[2,2,0] = 19F;
			data[2,2,1] = 2.47F;
			data[2,2,2] = 2.70F;
			data[2,2,3] = 2.94F;
			data[2,2,4] = 2.59F;
			data[2,2,5] = 2.36F;
			data[2,3,0] = 22F;
			data[2,3,1] = 2.57F;
			data[2,3,2] = 2.81F;
			data[2,3,3] = 3.06F;
			data[2,3,4] = 2.69F;
			data[2,3,5] = 2.45F;
			data[3,0,0] = 29F;
			data[3,0,1] = 25F;
			data[3,0,2] = 30F;
			data[3,0,3] = 35F;
			data[3,0,4] = 40F;
			data[3,0,5] = 43F;
			data[3,1,0] = 16F;
			data[3,1,1] = 2.37F;
			data[3,1,2] = 2.60F;
			data[3,1,3] = 2.82F;
			data[3,1,4] = 2.48F;
			data[3,1,5] = 2.26F;
			data[3,2,0] = 19F;
			data[3,2,1] = 2.47F;
			data[3,2,2] = 2.70F;
			data[3,2,3] = 2.94F;
			data[3,2,4] = 2.59F;
			data[3,2,5] = 2.36F;
			data[3,3,0] = 22F;
			data[3,3,1] = 2.57F;
			data[3,3,2] = 2.81F;
			data[3,3,3] = 3.06F;
			data[3,3,4] = 2.69F;
			data[3,3,5] = 2.45F;
			data[4,0,0] = 32F;
			data[4,0,1] = 25F;
			data[4,0,2] = 30F;
			data[4,0,3] = 35F;
			data[4,0,4] = 40F;
			data[4,0,5] = 43F;
			data[4,1,0] = 16F;
			data[4,1,1] = 2.37F;
			data[4,1,2] = 2.60F;
			data[4,1,3] = 2.82F;
			data[4,1,4] = 2.48F;
			data[4,1,5] = 2.26F;
			data[4,2,0] = 19F;
			data[4,2,1] = 2.47F;
			data[4,2,2] = 2.70F;
			data[4,2,3] = 2.94F;
			data[4,2,4] = 2.59F;
			data[4,2,5] = 2.36F;
			data[4,3,0] = 22F;
			data[4,3,1] = 2.57F;
			data[4,3,2] = 2.81F;
			data[4,3,3] = 3.06F;
			data[4,3,4] = 2.69F;
			data[4,3,5] = 2.45F;
			// Data receives the array only after every cell is filled.
			Data = data;
        }
    }
}
