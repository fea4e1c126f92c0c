/*
 * Builds one fixed table of nullable floats in the constructor and stores it, with a source note,
 * in the Data and Comment members inherited from TableBase; every entry written here is non-null.
 */
using System;

namespace Vrf.Core.DataTables {
    /// <summary>
    /// Declares no members of its own; each instance gets a new array holding the same figures.
    /// </summary>
    class SensibleHeatCapacityU_50PE1E5xS_50PU1E5 : TableBase {
        public SensibleHeatCapacityU_50PE1E5xS_50PU1E5() {
            // Records where the figures came from; no lookup reads it here.
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // The shape is [5,4,6]. In each block b, [b,0,0] is the block key (23, 25, 27, 29 or
            // 32), [b,0,1..5] are the column keys 25 to 46, and [b,1..3,0] are the row keys 16, 19
            // and 22; the rest are values. For example, [0,1,1] gives 4.3 for block 23, row 16,
            // column 25.
            this.Data = new Nullable<float>[,,] {
                {
                    {23, 25, 30, 35, 40, 46,},
                    {16, 4.3f, 4.2f, 4.0f, 3.9f, 3.4f},
                    {19, 3.4f, 3.2f, 3.0f, 2.9f, 2.5f},
                    {22, 2.4f, 2.2f, 2.1f, 2.0f, 1.6f},
                },
                {
                    {25, 25, 30, 35, 40, 46,},
                    {16, 4.9f, 4.8f, 4.6f, 4.5f, 3.9f},
                    {19, 4.0f, 3.8f, 3.6f, 3.5f, 3.1f},
                    {22, 3.0f, 2.8f, 2.7f, 2.6f, 2.1f},
                },
                {
                    {27, 25, 30, 35, 40, 46,},
                    {16, 5.5f, 5.4f, 5.2f, 5.0f, 3.9f},
                    {19, 4.5f, 4.4f, 4.2f, 4.1f, 3.7f},
                    {22, 3.6f, 3.4f, 3.3f, 3.2f, 2.7f},
                },
                {
                    {29, 25, 30, 35, 40, 46,},
                    {16, 5.9f, 5.6f, 5.2f, 5.0f, 3.9f},
                    {19, 5.2f, 5.0f, 4.8f, 4.7f, 4.2f},
                    {22, 4.2f, 4.0f, 3.8f, 3.8f, 3.3f},
                },
                {
                    {32, 25, 30, 35, 40, 46,},
                    {16, 5.9f, 5.6f, 5.2f, 5.0f, 3.9f},
                    {19, 5.2f, 5.0f, 4.8f, 4.7f, 4.2f},
                    {22, 4.2f, 4.0f, 3.8f, 3.8f, 3.3f},
                },
            };
        }
    }
}
