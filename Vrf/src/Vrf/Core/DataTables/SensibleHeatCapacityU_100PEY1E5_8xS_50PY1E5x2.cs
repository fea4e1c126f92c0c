/*
 * Builds a fixed lookup grid of five blocks, each a 4-by-6 slab whose first row and first column
 * carry keys and whose other cells carry values. The constructor only sets the Comment and Data
 * members it inherits from TableBase.
 */
namespace Vrf.Core.DataTables {
    internal class SensibleHeatCapacityU_100PEY1E5_8xS_50PY1E5x2 : TableBase {
        public SensibleHeatCapacityU_100PEY1E5_8xS_50PY1E5x2() {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // In each block b, [b,0,0] is the block key (23 up to 32), [b,0,1..5] are the column
            // keys 25 to 43, and [b,1..3,0] are the row keys 16, 19 and 22. For example, block 27,
            // row 19, column 35 is [2,2,3] = 7.9.
            Data = new float?[5,4,6] {
                {{23, 25, 30, 35, 40, 43},
                {16, 7.7f, 7.3f, 7f, 6.3f, 3.8f},
                {19, 6, 5.7f, 5.5f, 4.7f, 2.6f},
                {22, 4.3f, 4.1f, 3.9f, 3.2f, 1.7f},
                },
                {{25, 25, 30, 35, 40, 43},
                {16, 9.1f, 8.7f, 8.3f, 7.4f, 4.4f},
                {19, 7.3f, 6.9f, 6.6f, 5.8f, 3.4f},
                {22, 5.5f, 5.3f, 5f, 4.4f, 2.4f},
                },
                {{27, 25, 30, 35, 40, 43},
                {16, 10.5f, 10f, 9.5f, 8.6f, 4.6f},
                {19, 8.7f, 8.3f, 7.9f, 7f, 4.3f},
                {22, 7, 6.6f, 6.3f, 5.5f, 3.1f},
                },
                {{29, 25, 30, 35, 40, 43},
                {16, 11.5f, 11, 10.5f, 8.9f, 4.6f},
                {19, 9.9f, 9.4f, 9.1f, 8.1f, 4.9f},
                {22, 8.2f, 7.8f, 7.4f, 6.6f, 3.9f},
                },
                {{32, 25, 30, 35, 40, 43},
                {16, 11.7f, 11.2f, 10.6f, 9f, 4.7f},
                {19, 10f, 9.6f, 9.2f, 8.2f, 5f},
                {22, 8.3f, 8f, 7.6f, 6.6f, 4f}}
            };
        }
    }
}
