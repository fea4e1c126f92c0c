/*
 * Supplies a second capacity grid with the same shape and key layout as the neighbouring table:
 * five blocks keyed 23, 25, 27, 29 and 32 in their header's first cell, header columns 25 to 46,
 * and rows keyed 16, 19 and 22. Only the numbers differ, and at matching positions they are
 * typically a few tenths higher. For example, block 23, row 16, column 25 holds 14.1 here against
 * 13.6 there. The constructor only sets Comment and Data on TableBase.
 */
using System.Linq;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Cooling capacity performance table.
    /// </summary>
    internal class CoolingCapacityPerformanceU_140PE1E5_8xS_50PU1E5x3 : TableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoolingCapacityPerformanceU_140PE1E5_8xS_50PU1E5x3"/> class.
        /// </summary>
        public CoolingCapacityPerformanceU_140PE1E5_8xS_50PU1E5x3()
        {
            // from captables.pdf

            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The grid is indexed as [block, row, column]. For example, x[4, 3, 1] is block 32,
            // row 22, under header 25, and gives 18.2. In every data row, the columns under
            // headers 25 and 30 carry the same value.
            var x = new float?[5, 4, 6]
                        {
                            {
                                { 23 , 25 , 30 , 35 , 40 , 46   },
                                { 16 , 14.1f , 14.1f ,13.6f ,12.6f , 9.2f  },
                                { 19 , 15.1f , 15.1f , 14.5f , 13.5f , 9.8f  },
                                { 22 , 16.5f ,16.5f ,15.9f ,14.8f , 10.8f  },
                            },
                            {
                                { 25 , 25 , 30 , 35 , 40 , 46   },
                                { 16 , 14.6f , 14.6f ,14f ,13.1f , 9.5f  },
                                { 19 ,15.6f , 15.6f , 15f , 13.9f , 10.2f  },
                                { 22 , 17.1f ,17.1f ,16.4f ,15.3f, 11.2f  },

                            },
                            {
                                { 27 , 25 , 30 , 35 , 40 , 46   },
                                { 16 , 15.1f , 15.1f ,14.5f ,13.5f , 9.9f  },
                                { 19 ,16.1f , 16.1f , 15.5f , 14.4f , 10.5f  },
                                { 22 , 17.7f ,17.7f ,17f ,15.8f, 11.5f  },

                            },
                            {
                                { 29, 25 , 30 , 35 , 40 , 46   },
                                { 16 , 15.3f , 15.3f ,14.7f ,13.7f , 10f  },
                                { 19 ,16.4f , 16.4f , 15.7f , 14.6f , 10.7f  },
                                { 22 , 17.9f ,17.9f ,17.2f ,16f , 11.7f  },

                            },
                            {
                                { 32 , 25 , 30 , 35 , 40 , 46   },
                                { 16 , 15.5f , 15.5f ,14.9f ,13.9f , 10.2f  },
                                { 19 ,16.6f , 16.6f , 16f , 14.8f , 10.9f  },
                                { 22 , 18.2f ,18.2f ,17.5f ,16.3f, 11.9f  },
                            },
                        };

            // Publishes the grid through the base class's Data member, the last step of
            // construction.
            Data = x;
        }
    }

}
