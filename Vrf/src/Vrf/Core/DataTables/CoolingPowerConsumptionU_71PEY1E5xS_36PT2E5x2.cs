/*
 * Supplies a second fixed grid with the same shape, block keys, row keys and headings as
 * CoolingPowerConsumptionU_71PEY1E5xS_36PT1E5x2, differing only in the body values, which are
 * lower at every position. The constructor does all the work by assigning the inherited Comment
 * and Data members, so a newly built instance can be read with no further calls. Each of the five
 * blocks is a small table: its top-left cell is the block key, its first row lists the column
 * headings and its first column lists the row keys, with results in the remaining cells.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// It is declared without an access modifier, so it is internal to the assembly; it derives
    /// from TableBase and defines nothing but its constructor.
    /// </summary>
    class CoolingPowerConsumptionU_71PEY1E5xS_36PT2E5x2 : TableBase
    {
        /// <summary>
        /// The base constructor runs before this body, so anything TableBase initialises in Comment
        /// or Data is replaced by the assignments here; each construction allocates a new array
        /// rather than sharing one.
        /// </summary>
        public CoolingPowerConsumptionU_71PEY1E5xS_36PT2E5x2()
            : base()
        {
            // Names the source document for the values; it is descriptive text only, and the
            // sibling table above uses the same string.
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // Any edit must keep the 5 × 4 × 6 shape, because the compiler rejects an initializer
            // whose nesting does not match the declared sizes. It must also keep the key cells in
            // place: column 0 of each row and row 0 of each block hold keys, not results. For
            // example, block key 32 is block 4, row key 22 is row 3 and heading 43 is column 5, so
            // Data[4,3,5] is 2.35. In every row the body values rise up to heading 35 and then
            // fall at 40 and 43. The five blocks repeat the same body, so the block key has no
            // effect on the value found.
            this.Data = new float?[5, 4, 6]
            {
                {
                    {
                        23f,
                                    25f,
                                    30f,
                                    35f,
                                    40f,
                                    43f
                    },
                                {
                        16f,
                        2.27f,
                        2.49f,
                        2.71f,
                        2.38f,
                        2.17f
                    },
                                {
                        19f,
                        2.37f,
                        2.59f,
                        2.82f,
                        2.48f,
                        2.26f
                    },
                                {
                        22f,
                        2.46f,
                        2.7f,
                        2.93f,
                        2.58f,
                        2.35f
                    }
                }
                ,
                                {
                    {
                        25f,
                                    25f,
                                    30f,
                                    35f,
                                    40f,
                                    43f
                    },
                                {
                        16f,
                        2.27f,
                        2.49f,
                        2.71f,
                        2.38f,
                        2.17f
                    },
                                {
                        19f,
                        2.37f,
                        2.59f,
                        2.82f,
                        2.48f,
                        2.26f
                    },
                                {
                        22f,
                        2.46f,
                        2.7f,
                        2.93f,
                        2.58f,
                        2.35f
                    }
                }
                ,
                                {
                    {
                        27f,
                                    25f,
                                    30f,
                                    35f,
                                    40f,
                                    43f
                    },
                                {
                        16f,
                        2.27f,
                        2.49f,
                        2.71f,
                        2.38f,
                        2.17f
                    },
                                {
                        19f,
                        2.37f,
                        2.59f,
                        2.82f,
                        2.48f,
                        2.26f
                    },
                                {
                        22f,
                        2.46f,
                        2.7f,
                        2.93f,
                        2.58f,
                        2.35f
                    }
                }
                ,
                                {
                    {
                        29f,
                                    25f,
                                    30f,
                                    35f,
                                    40f,
                                    43f
                    },
                                {
                        16f,
                        2.27f,
                        2.49f,
                        2.71f,
                        2.38f,
                        2.17f
                    },
                                {
                        19f,
                        2.37f,
                        2.59f,
                        2.82f,
                        2.48f,
                        2.26f
                    },
                                {
                        22f,
                        2.46f,
                        2.7f,
                        2.93f,
                        2.58f,
                        2.35f
                    }
                }
                ,
                                {
                    {
                        32f,
                                    25f,
                                    30f,
                                    35f,
                                    40f,
                                    43f
                    },
                                {
                        16f,
                        2.27f,
                        2.49f,
                        2.71f,
                        2.38f,
                        2.17f
                    },
                                {
                        19f,
                        2.37f,
                        2.59f,
                        2.82f,
                        2.48f,
                        2.26f
                    },
                                {
                        22f,
                        2.46f,
                        2.7f,
                        2.93f,
                        2.58f,
                        2.35f
                    }
                }
            };
        }

    }
}
