/*
 * Builds one fixed table of nullable floats in the constructor and stores it, with a source note,
 * in the Data and Comment members inherited from TableBase; every entry written here is non-null.
 */
using System;

namespace Vrf.Core.DataTables {
    /// <summary>
    /// Uses the same key layout and the same block, row and column keys as the neighbouring table
    /// of this kind; only the values differ.
    /// </summary>
    class SensibleHeatCapacityU_50PE1E5xS_50PY1E5 : TableBase {
        public SensibleHeatCapacityU_50PE1E5xS_50PY1E5() {
            // Records where the figures came from; no lookup reads it here.
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each of the five blocks puts its own key at [b,0,0], column keys at [b,0,1..5] and
            // row keys at [b,1..3,0]. For example, [2,2,3] gives 3.8 for block 27, row 19, column
            // 35. The blocks keyed 29 and 32 hold identical values.
            this.Data = new Nullable<float>[,,] {
                {
                    {23, 25, 30, 35, 40, 46,},
                    {16, 4.1f, 3.9f, 3.7f, 3.6f, 3.1f},
                    {19, 3.3f, 3.1f, 2.9f, 2.8f, 2.3f},
                    {22, 2.5f, 2.3f, 2.1f, 2.0f, 1.6f},
                },
                {
                    {25, 25, 30, 35, 40, 46,},
                    {16, 4.5f, 4.4f, 4.2f, 4.1f, 3.6f},
                    {19, 3.7f, 3.5f, 3.4f, 3.3f, 2.8f},
                    {22, 2.9f, 2.7f, 2.6f, 2.5f, 2.0f},
                },
                {
                    {27, 25, 30, 35, 40, 46,},
                    {16, 5.0f, 4.9f, 4.7f, 4.6f, 3.9f},
                    {19, 4.2f, 4.0f, 3.8f, 3.8f, 3.3f},
                    {22, 3.4f, 3.2f, 3.1f, 3.0f, 2.5f},
                },
                {
                    {29, 25, 30, 35, 40, 46,},
                    {16, 5.5f, 5.4f, 5.2f, 5.0f, 3.9f},
                    {19, 4.7f, 4.5f, 4.3f, 4.3f, 3.7f},
                    {22, 3.9f, 3.7f, 3.5f, 3.5f, 3.0f},
                },
                {
                    {32, 25, 30, 35, 40, 46,},
                    {16, 5.5f, 5.4f, 5.2f, 5.0f, 3.9f},
                    {19, 4.7f, 4.5f, 4.3f, 4.3f, 3.7f},
                    {22, 3.9f, 3.7f, 3.5f, 3.5f, 3.0f},
                },
            };
        }
    }
}
