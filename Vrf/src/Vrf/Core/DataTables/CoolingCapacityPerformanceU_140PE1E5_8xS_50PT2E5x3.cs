/*
 * Builds a fixed grid of capacity figures and passes it to the TableBase parent through its
 * Comment and Data members. The constructor fills a five-by-four-by-six array. Each of the five
 * blocks opens with a header row whose first cell differs per block (23, 25, 27, 29, 32) and whose
 * other five cells are always 25, 30, 35, 40 and 46. Three rows follow in each block, led in their
 * first cell by 16, 19 and 22.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Cooling capacity performance table.
    /// </summary>
    internal class CoolingCapacityPerformanceU_140PE1E5_8xS_50PT2E5x3 : TableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoolingCapacityPerformanceU_140PE1E5_8xS_50PT2E5x3"/> class.
        /// </summary>
        public CoolingCapacityPerformanceU_140PE1E5_8xS_50PT2E5x3()
        {
            // Text naming the document the numbers were copied from, stored on the table alongside
            // its data.
            Comment = "FROM SM830211-11CE_captables.pdf";

            // The dimensions are block, row and column, and every cell is filled, so the nullable
            // element type never holds null here. For example, x[2, 2, 3] lies in block 27, row
            // 19, under header 35, and holds 15.
            var x = new float?[5, 4, 6]
                        {
                            {
                                { 23 , 25 , 30 , 35 , 40 , 46   },
                                { 16 , 13.6f , 13.6f ,13.1f ,12.2f , 8.9f  },
                                { 19 , 14.6f , 14.6f , 14f , 13f , 9.5f  },
                                { 22 , 16f ,16f ,15.4f ,14.3f ,10.4f  },
                            },
                            {
                                { 25 , 25 , 30 , 35 , 40 , 46   },
                                { 16 , 14.1f , 14.1f ,13.6f ,12.6f , 9.2f  },
                                { 19 ,15.1f , 15.1f , 14.5f , 13.5f , 9.9f  },
                                { 22 , 16.5f ,16.5f ,15.9f ,14.8f , 10.8f  },

                            },
                            {
                                { 27 , 25 , 30 , 35 , 40 , 46   },
                                { 16 , 14.6f , 14.6f ,14f ,13.1f , 9.5f  },
                                { 19 ,15.6f , 15.6f , 15f , 14f , 10.2f  },
                                { 22 , 17.1f ,17.1f ,16.4f ,15.3f, 11.2f  },

                            },
                            {
                                { 29, 25 , 30 , 35 , 40 , 46   },
                                { 16 , 14.8f , 14.8f ,14.3f ,13.3f , 9.7f  },
                                { 19 ,15.8f , 15.8f , 15.2f , 14.2f , 10.4f  },
                                { 22 , 17.3f ,17.3f ,16.7f ,15.5f, 11.3f  },

                            },
                            {
                                { 32 , 25 , 30 , 35 , 40 , 46   },
                                { 16 , 15f , 15f ,14.5f ,13.4f , 9.8f  },
                                { 19 ,16.1f , 16.1f , 15.4f , 14.4f , 10.5f  },
                                { 22 , 17.6f ,17.6f ,16.9f ,15.7f, 11.5f  },

                            },
                        };

            // Stores the finished grid on the base table; this constructor does no other work.
            Data = x;
        }
    }

}
