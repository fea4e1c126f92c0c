/*
 * Defines one fixed three-dimensional lookup table as a TableBase subclass, built entirely in the
 * constructor. The constructor sets only the inherited Comment and Data members, and how lookups
 * read them is left to TableBase. Data holds five blocks. Each block pairs a leading value with a
 * small grid, so reading a value means choosing a block, then a row and a column inside it.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Only a constructor is declared here. All other behaviour is inherited from TableBase.
    /// </summary>
    internal class CoolingCapacityPerformanceU_200PE1E8xS_71PF1E5x3 : TableBase
    {
        /// <summary>
        /// Takes no arguments and allocates a new array on every construction. Every instance
        /// therefore holds equal but separate data.
        /// </summary>
        public CoolingCapacityPerformanceU_200PE1E8xS_71PF1E5x3()
        {
            // Free-text note naming the document the numbers were copied from. Nothing in this
            // class reads it, and it does not affect Data.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // In each block i, [i,0,0] is the block's leading value (23, 25, 27, 29, 32 down the
            // blocks) and [i,0,1..5] are the column values 25, 30, 35, 40, 46. [i,1..3,0] are the
            // row values 16, 19, 22, and [i,1..3,1..5] are the cells. For example, in block 0, row
            // 19 and column 35 give Data[0,2,3] = 8.0. All five grids are identical apart from the
            // leading value. The initializer must match the lengths 5, 4, 6 exactly or the code
            // will not compile. No cell is null, although float? allows it.
            Data = new float?[5, 4, 6]
                       {
                           {
                               {
                                   23, 25, 30, 35, 40, 46
                               },
                               {
                                   16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f
                               },
                               {
                                   19, 8.5f, 8.3f, 8.0f, 7.5f, 6.6f
                               },
                               {
                                   22, 9, 8.7f, 8.3f, 7.8f, 6.8f
                               }
                           },
                           {
                               {
                                   25, 25, 30, 35, 40, 46
                               },
                               {
                                   16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f
                               },
                               {
                                   19, 8.5f, 8.3f, 8.0f, 7.5f, 6.6f
                               },
                               {
                                   22, 9, 8.7f, 8.3f, 7.8f, 6.8f
                               }
                           },
                           {
                               {
                                   27, 25, 30, 35, 40, 46
                               },
                               {
                                   16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f
                               },
                               {
                                   19, 8.5f, 8.3f, 8.0f, 7.5f, 6.6f
                               },
                               {
                                   22, 9, 8.7f, 8.3f, 7.8f, 6.8f
                               }
                           },
                           {
                               {
                                   29, 25, 30, 35, 40, 46
                               },
                               {
                                   16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f
                               },
                               {
                                   19, 8.5f, 8.3f, 8.0f, 7.5f, 6.6f
                               },
                               {
                                   22, 9, 8.7f, 8.3f, 7.8f, 6.8f
                               }
                           },
                           {
                               {
                                   32, 25, 30, 35, 40, 46
                               },
                               {
                                   16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f
                               },
                               {
                                   19, 8.5f, 8.3f, 8.0f, 7.5f, 6.6f
                               },
                               {
                                   22, 9, 8.7f, 8.3f, 7.8f, 6.8f
                               }
                           }
                       };
        }
    }
}
