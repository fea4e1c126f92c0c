/* THIS FILE AUTOMATICALLY GENERATED - DO NOT MODIFY */

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Supplies one fixed table of nullable floats through the Comment and Data members it inherits
    /// from TableBase. The class adds no logic of its own, so how the table is read is left to
    /// TableBase and its callers.
    /// </summary>
    class CoolingCapacityPerformanceU_200PE1E8xS_50PT1E5x4: TableBase
    {
        public CoolingCapacityPerformanceU_200PE1E8xS_50PT1E5x4()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            // The table is 5 slabs by 4 rows by 6 columns. In each slab, row 0 starts with a slab
            // key (23 to 32) followed by 25, 30, 35, 40 and 46, and rows 1 to 3 start with 16, 19
            // and 22, each followed by five values. Only the slab keys differ between slabs, and
            // no cell is null.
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
