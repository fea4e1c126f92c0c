/*
 * Fills one three-dimensional lookup table for the TableBase machinery by setting the inherited
 * Comment and Data members in the constructor. Each of the five slabs is four rows by six cells,
 * and keys and values share that one grid: the first row holds a slab key in cell 0 and five
 * column keys, and each later row holds a row key in cell 0 followed by five values.
 */
using System;

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_200PE1E8xS_71PT1E5x3 : TableBase
    {
        public SensibleHeatCapacityU_200PE1E8xS_71PT1E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexing is [slab, row, cell]. For example, slab key 27, row key 19 and column key
            // 35 read [2, 2, 3] = 5.7. The slabs keyed 29 and 32 hold identical values.
            Single?[,,] data = new Single?[5, 4, 6]
                    {
                        {
                            {23, 25, 30, 35, 40, 46},
                            {16, 5.9f, 5.8f, 5.7f, 5.4f, 5},
                            {19, 4.4f, 4.3f, 4.3f, 4, 3.6f},
                            {22, 3.2f, 2.9f, 2.8f, 2.7f, 2.3f}
                        },
                        {
                            {25, 25, 30, 35, 40, 46},
                            {16, 6.6f, 6.5f, 6.4f, 6.2f, 5.7f},
                            {19, 5.2f, 5.1f, 5, 4.8f, 4.4f},
                            {22, 3.8f, 3.7f, 3.6f, 3.4f, 3.1f}
                        },
                        {
                            {27, 25, 30, 35, 40, 46},
                            {16, 7.4f, 7.3f, 7.1f, 7, 6.3f},
                            {19, 6, 5.9f, 5.7f, 5.5f, 5.2f},
                            {22, 4.6f, 4.5f, 4.4f, 4.2f, 3.9f}
                        },
                        {
                            {29, 25, 30, 35, 40, 46},
                            {16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f},
                            {19, 6.8f, 6.7f, 6.5f, 6.3f, 6},
                            {22, 5.4f, 5.3f, 5, 5, 4.5f}
                        },
                        {
                            {32, 25, 30, 35, 40, 46},
                            {16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f},
                            {19, 6.8f, 6.7f, 6.5f, 6.3f, 6},
                            {22, 5.4f, 5.3f, 5, 5, 4.5f}
                        }
                    };
            // Data is set here, so the table is complete when the constructor returns.
            Data = data;
        }
    }
}
