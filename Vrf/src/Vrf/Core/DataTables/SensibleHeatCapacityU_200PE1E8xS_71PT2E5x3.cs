/*
 * Supplies a second table to TableBase with the same layout as the one above. Its five slabs of
 * four by six cells each carry their keys in row 0 and column 0, and its values sit in rows 1 to
 * 3, cells 1 to 5.
 */
using System;

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_200PE1E8xS_71PT2E5x3 : TableBase
    {
        public SensibleHeatCapacityU_200PE1E8xS_71PT2E5x3()
        {
            // Comment holds the source document name as plain text.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Using the same key path as before, slab 27, row 19 and column 35 read [2, 2, 3] =
            // 6.0. Single? permits empty cells, though none here are null, and the slabs keyed 29
            // and 32 again match.
            Single?[,,] data = new Single?[5, 4, 6]
                    {
                        {
                            {23, 25, 30, 35, 40, 46},
                            {16, 6.1f, 6, 5.9f, 5.6f, 5.1f},
                            {19, 4.6f, 4.5f, 4.4f, 4.2f, 3.8f},
                            {22, 3.3f, 3, 2.9f, 2.8f, 2.4f}
                        },
                        {
                            {25, 25, 30, 35, 40, 46},
                            {16, 6.9f, 6.8f, 6.6f, 6.4f, 5.9f},
                            {19, 5.4f, 5.3f, 5.1f, 5, 4.6f},
                            {22, 4, 3.9f, 3.7f, 3.5f, 3.2f}
                        },
                        {
                            {27, 25, 30, 35, 40, 46},
                            {16, 7.7f, 7.6f, 7.4f, 7.2f, 6.3f},
                            {19, 6.2f, 6.1f, 6, 5.7f, 5.4f},
                            {22, 4.8f, 4.7f, 4.5f, 4.3f, 4}
                        },
                        {
                            {29, 25, 30, 35, 40, 46},
                            {16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f},
                            {19, 7.1f, 7, 6.8f, 6.5f, 6.3f},
                            {22, 5.6f, 5.5f, 5.2f, 5.2f, 4.7f}
                        },
                        {
                            {32, 25, 30, 35, 40, 46},
                            {16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f},
                            {19, 7.1f, 7, 6.8f, 6.5f, 6.3f},
                            {22, 5.6f, 5.5f, 5.2f, 5.2f, 4.7f}
                        }
                    };
            // The array goes to the inherited Data member only after every cell is filled.
            Data = data;
        }
    }
}
