/* THIS FILE AUTOMATICALLY GENERATED - DO NOT MODIFY */

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Supplies a fixed nullable-float table through the Comment and Data members inherited from
    /// TableBase, with no logic of its own. Its contents match
    /// CoolingCapacityPerformanceU_200PE1E8xS_50PT1E5x4 cell for cell, and only the class name
    /// differs.
    /// </summary>
    class CoolingCapacityPerformanceU_200PE1E8xS_50PT2E5x4: TableBase
    {
        public CoolingCapacityPerformanceU_200PE1E8xS_50PT2E5x4()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            // The table is laid out as 5 slabs of 4 rows by 6 columns. Row 0 of each slab holds
            // the slab key (23, 25, 27, 29, 32) and then five column keys. Rows 1 to 3 each hold a
            // row key (16, 19, 22) and then five values, and every slab repeats the same values.
            Data = new float?[5, 4, 6]
            {
                {
                    {23, 25, 30, 35, 40, 46},
                    {16, 5.9f, 5.6f, 5.2f, 5, 3.9f},
                    {19, 6.4f, 6, 5.6f, 5.4f, 4.2f},
                    {22, 7, 6.5f, 6.1f, 5.9f, 4.6f}
                },
                {
                    {25, 25, 30, 35, 40, 46},
                    {16, 5.9f, 5.6f, 5.2f, 5, 3.9f},
                    {19, 6.4f, 6, 5.6f, 5.4f, 4.2f},
                    {22, 7, 6.5f, 6.1f, 5.9f, 4.6f}
                },
                {
                    {27, 25, 30, 35, 40, 46},
                    {16, 5.9f, 5.6f, 5.2f, 5, 3.9f},
                    {19, 6.4f, 6, 5.6f, 5.4f, 4.2f},
                    {22, 7, 6.5f, 6.1f, 5.9f, 4.6f}
                },
                {
                    {29, 25, 30, 35, 40, 46},
                    {16, 5.9f, 5.6f, 5.2f, 5, 3.9f},
                    {19, 6.4f, 6, 5.6f, 5.4f, 4.2f},
                    {22, 7, 6.5f, 6.1f, 5.9f, 4.6f}
                },
                {
                    {32, 25, 30, 35, 40, 46},
                    {16, 5.9f, 5.6f, 5.2f, 5, 3.9f},
                    {19, 6.4f, 6, 5.6f, 5.4f, 4.2f},
                    {22, 7, 6.5f, 6.1f, 5.9f, 4.6f}
                }
            };
        }
    }
}
