/*
 * Defines one fixed three-dimensional lookup table as a TableBase subclass, filled once in its
 * constructor. Only the inherited Comment and Data members are set, and reading them is left to
 * TableBase. The numbers equal those in CoolingCapacityPerformanceU_200PE1E8xS_71PF1E5x3 cell for
 * cell, so the two classes give the same results for any lookup on Data.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds nothing beyond a constructor. Any lookup or interpolation logic comes from TableBase.
    /// </summary>
    internal class CoolingCapacityPerformanceU_200PE1E8xS_71PK1E5x3 : TableBase
    {
        /// <summary>
        /// Parameterless. Each call builds a new array, so instances do not share storage.
        /// </summary>
        public CoolingCapacityPerformanceU_200PE1E8xS_71PK1E5x3()
        {
            // Descriptive text naming the source document. It has no effect on Data.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Block i starts with a leading value at [i,0,0] (23 to 32 across the five blocks) and
            // column values 25, 30, 35, 40, 46 in [i,0,1..5]. Rows 1 to 3 start with 16, 19, 22
            // and carry five cells each. For example, in block 4 (leading value 32), row 22 and
            // column 46 give Data[4,3,5] = 6.8. Every block repeats the same grid. Editing one
            // block therefore changes only that leading value's results. The literal must keep
            // exactly 5×4×6 entries to compile.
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
