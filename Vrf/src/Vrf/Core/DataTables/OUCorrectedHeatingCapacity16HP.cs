/*
 * Supplies heating-capacity figures for a 16 HP outdoor unit as a three-dimensional lookup cube
 * indexed by load ratio, outdoor temperature and indoor temperature. The constructor builds the
 * whole cube as a literal and hands it, along with a note naming its source, to the Comment and
 * Data members inherited from TableBase. No lookup or interpolation happens here. The axis values
 * are stored inside the cube itself, in row 0 and column 0 of each block, so any code that reads
 * Data has to find a position by reading those cells.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Holds the corrected heating capacity of the 16 HP outdoor unit as one fixed table. It is
    /// built in full by the constructor.
    /// </summary>
    class OUCorrectedHeatingCapacity16HP : TableBase
    {
        /// <summary>
        /// Sets Comment and then Data, taking no input. Every cell is non-null even though the
        /// element type is nullable. Within each block, the rows for 6 through 11.8 are identical,
        /// as are the rows for -7.6 through -3.7; in the blocks for 50 to 90, the -0.7 row matches
        /// those too. For example, at outdoor 6 and indoor 20, a[b,7,3] equals the block's load
        /// ratio from 50 up to 100 (a[5,7,3] = 100), but falls below it above that (a[6,7,3] =
        /// 102.5 for 110).
        /// </summary>
        public OUCorrectedHeatingCapacity16HP()
        {
            // Records which capacity-ratio spreadsheet the numbers were copied from, so the table
            // can be checked against it.
            Comment = "FROM FILE GHP Capacity ratio of outdoor unit(20120419).xls";

            // Each of the 9 blocks is one load ratio, 50 to 130 in steps of 10. Row 0 of a block
            // is a header: cell 0 holds the load ratio and cells 1 to 5 hold the indoor
            // temperatures 16, 18, 20, 22 and 24. Rows 1 to 10 each start with an outdoor
            // temperature, from -7.6 up to 11.8 in ascending order, followed by the five
            // capacities for those indoor columns. For example, load ratio 80, outdoor 2.2 and
            // indoor 20 is a[3,5,3] = 84. The bounds 9, 11 and 6 must match the initializer
            // exactly, or the file does not compile. Adding a load ratio, temperature row or
            // indoor column means changing both.
            Single?[,,] a = new Single?[9,11,6]{ 
                {	
                        {50f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)54.8f, 53.5f, 53f, 51.1f, 48.9f }, 
                        {-5.6f, (Single?)54.8f, 53.5f, 53f, 51.1f, 48.9f }, 
                        {-3.7f, (Single?)54.8f, 53.5f, 53f, 51.1f, 48.9f }, 
                        {-0.7f, (Single?)54.8f, 53.5f, 53f, 51.1f, 48.9f }, 
                        {2.2f, (Single?)53.5f, 52.9f, 52.5f, 49.5f, 48 }, 
                        {4.1f, (Single?)52f, 51.1f, 50.5f, 48.4f, 47.5f }, 
                        {6f, (Single?)51.2f, 50.2f, 50f, 48.7f, 47.2f }, 
                        {7.9f, (Single?)51.2f, 50.2f, 50f, 48.7f, 47.2f }, 
                        {9.8f, (Single?)51.2f, 50.2f, 50f, 48.7f, 47.2f }, 
                        {11.8f, (Single?)51.2f, 50.2f, 50f, 48.7f, 47.2f }
                    },
                    {

                        {60f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)65.7f, 64.2f, 63.6f, 61.3f, 58.6f }, 
                        {-5.6f, (Single?)65.7f, 64.2f, 63.6f, 61.3f, 58.6f }, 
                        {-3.7f, (Single?)65.7f, 64.2f, 63.6f, 61.3f, 58.6f }, 
                        {-0.7f, (Single?)65.7f, 64.2f, 63.6f, 61.3f, 58.6f }, 
                        {2.2f, (Single?)64.2f, 63.5f, 63f, 59.4f, 57.6f }, 
                        {4.1f, (Single?)62.4f, 61.3f, 60.6f, 58.1f, 57f }, 
                        {6f, (Single?)61.4f, 60.2f, 60f, 58.4f, 56.6f }, 
                        {7.9f, (Single?)61.4f, 60.2f, 60f, 58.4f, 56.6f }, 
                        {9.8f, (Single?)61.4f, 60.2f, 60f, 58.4f, 56.6f }, 
                        {11.8f, (Single?)61.4f, 60.2f, 60f, 58.4f, 56.6f }
                    }, 
                    {
                        {70f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)76.6f, 74.9f, 74.2f, 71.6f, 68.1f }, 
                        {-5.6f, (Single?)76.6f, 74.9f, 74.2f, 71.6f, 68.1f }, 
                        {-3.7f, (Single?)76.6f, 74.9f, 74.2f, 71.6f, 68.1f }, 
                        {-0.7f, (Single?)76.6f, 74.9f, 74.2f, 71.6f, 68.1f }, 
                        {2.2f, (Single?)74.9f, 74.1f, 73.5f, 69.3f, 67.2f }, 
                        {4.1f, (Single?)72.8f, 71.5f, 70.7f, 67.8f, 65.8f }, 
                        {6f, (Single?)71.6f, 70.3f, 70f, 68.2f, 66.1f }, 
                        {7.9f, (Single?)71.6f, 70.3f, 70f, 68.2f, 66.1f }, 
                        {9.8f, (Single?)71.6f, 70.3f, 70f, 68.2f, 66.1f }, 
                        {11.8f, (Single?)71.6f, 70.3f, 70f, 68.2f, 66.1f }
                    }, 
                    {
                        {80f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)87.7f, 85.6f, 84.8f, 81.7f, 77.7f }, 
                        {-5.6f, (Single?)87.7f, 85.6f, 84.8f, 81.7f, 77.7f }, 
                        {-3.7f, (Single?)87.7f, 85.6f, 84.8f, 81.7f, 77.7f }, 
                        {-0.7f, (Single?)87.7f, 85.6f, 84.8f, 81.7f, 77.7f }, 
                        {2.2f, (Single?)85.6f, 84.6f, 84f, 79.2f, 76.8f }, 
                        {4.1f, (Single?)83.2f, 81.8f, 80.8f, 77.4f, 75.2f }, 
                        {6f, (Single?)81.8f, 80.3f, 80f, 77.9f, 75.5f }, 
                        {7.9f, (Single?)81.8f, 80.3f, 80f, 77.9f, 75.5f }, 
                        {9.8f, (Single?)81.8f, 80.3f, 80f, 77.9f, 75.5f }, 
                        {11.8f, (Single?)81.8f, 80.3f, 80f, 77.9f, 75.5f }
                    }, 
                    {
                        {90f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)98.6f, 96.4f, 95.4f, 91.9f, 87.9f }, 
                        {-5.6f, (Single?)98.6f, 96.4f, 95.4f, 91.9f, 87.9f }, 
                        {-3.7f, (Single?)98.6f, 96.4f, 95.4f, 91.9f, 87.9f }, 
                        {-0.7f, (Single?)98.6f, 96.4f, 95.4f, 91.9f, 87.9f }, 
                        {2.2f, (Single?)96.3f, 95.2f, 94.3f, 89.1f, 86.4f }, 
                        {4.1f, (Single?)93.6f, 92f, 91.1f, 87.1f, 85.5f }, 
                        {6f, (Single?)92.1f, 90.4f, 90f, 87.7f, 85f }, 
                        {7.9f, (Single?)92.1f, 90.4f, 90f, 87.7f, 85f }, 
                        {9.8f, (Single?)92.1f, 90.4f, 90f, 87.7f, 85f }, 
                        {11.8f, (Single?)92.1f, 90.4f, 90f, 87.7f, 85f }
                    }, 
                    {
                        {100f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)104.6f, 104.8f, 106f, 103.2f, 100f }, 
                        {-5.6f, (Single?)104.6f, 104.8f, 106f, 103.2f, 100f }, 
                        {-3.7f, (Single?)104.6f, 104.8f, 106f, 103.2f, 100f }, 
                        {-0.7f, (Single?)106f, 105.8f, 106f, 103.2f, 100f }, 
                        {2.2f, (Single?)107f, 105.8f, 104.8f, 102f, 98.9f }, 
                        {4.1f, (Single?)104f, 102.2f, 101.2f, 98.6f, 95.5f }, 
                        {6f, (Single?)102.3f, 100.4f, 100f, 97.4f, 94.4f }, 
                        {7.9f, (Single?)102.3f, 100.4f, 100f, 97.4f, 94.4f }, 
                        {9.8f, (Single?)102.3f, 100.4f, 100f, 97.4f, 94.4f }, 
                        {11.8f, (Single?)102.3f, 100.4f, 100f, 97.4f, 94.4f }
                    }, 
                    {
                        {110f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)104.8f, 105.4f, 106f, 105.7f, 101.1f }, 
                        {-5.6f, (Single?)104.8f, 105.4f, 106f, 105.7f, 101.1f }, 
                        {-3.7f, (Single?)104.8f, 105.4f, 106f, 105.7f, 101.1f }, 
                        {-0.7f, (Single?)108.3f, 108.5f, 108.7f, 105.7f, 101.1f }, 
                        {2.2f, (Single?)109.7f, 108.5f, 107.4f, 104.5f, 99.9f }, 
                        {4.1f, (Single?)106.6f, 104.7f, 103.7f, 101f, 96.5f }, 
                        {6f, (Single?)104.9f, 102.9f, 102.5f, 99.8f, 96.8f }, 
                        {7.9f, (Single?)104.9f, 102.9f, 102.5f, 99.8f, 96.8f }, 
                        {9.8f, (Single?)104.9f, 102.9f, 102.5f, 99.8f, 96.8f }, 
                        {11.8f, (Single?)104.9f, 102.9f, 102.5f, 99.8f, 96.8f }
                    }, 
                    {
                        {120f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)105.4f, 105.9f, 106f, 106f, 104.2f }, 
                        {-5.6f, (Single?)105.4f, 105.9f, 106f, 106f, 104.2f }, 
                        {-3.7f, (Single?)105.4f, 105.9f, 106f, 106f, 104.2f }, 
                        {-0.7f, (Single?)111.2f, 111.6f, 112f, 109.1f, 104.2f }, 
                        {2.2f, (Single?)113.1f, 111.9f, 110.8f, 107.9f, 103.1f }, 
                        {4.1f, (Single?)109.9f, 108.1f, 107f, 104.6f, 101.5f }, 
                        {6f, (Single?)108.1f, 106.1f, 105.7f, 103f, 99.8f }, 
                        {7.9f, (Single?)108.1f, 106.1f, 105.7f, 103f, 99.8f }, 
                        {9.8f, (Single?)108.1f, 106.1f, 105.7f, 103f, 99.8f }, 
                        {11.8f, (Single?)108.1f, 106.1f, 105.7f, 103f, 99.8f }
                    }, 
                    {
                        {130f, 16f, 18f, 20f, 22f, 24f }, 
                        {-7.6f, (Single?)105.9f, 106f, 106f, 106f, 106f }, 
                        {-5.6f, (Single?)105.9f, 106f, 106f, 106f, 106f }, 
                        {-3.7f, (Single?)105.9f, 106f, 106f, 106f, 106f }, 
                        {-0.7f, (Single?)113.8f, 114.2f, 114.4f, 111.3f, 106.4f }, 
                        {2.2f, (Single?)115.5f, 114.2f, 113.1f, 110f, 105.2f }, 
                        {4.1f, (Single?)112.2f, 110.3f, 109.2f, 106.3f, 103.6f }, 
                        {6f, (Single?)110.4f, 108.3f, 107.9f, 105.1f, 101.9f }, 
                        {7.9f, (Single?)110.4f, 108.3f, 107.9f, 105.1f, 101.9f }, 
                        {9.8f, (Single?)110.4f, 108.3f, 107.9f, 105.1f, 101.9f }, 
                        {11.8f, (Single?)110.4f, 108.3f, 107.9f, 105.1f, 101.9f }
                    }	};

                // Data is the table that TableBase exposes. This is the only place it is set, and
                // the cube must be fully built before it is assigned.
                Data = a;
        }
    }
}
