/*
 * Holds one fixed lookup grid of numbers for the unit combination named by the class. The
 * constructor fills the grid and stores it, with a note, in the Data and Comment members inherited
 * from TableBase. The grid is a three-level float? array of five blocks. In each block the
 * top-left cell is the block key, the first row carries the column headings and the first column
 * carries the row keys. Nothing here reads the grid back; whatever looks values up lives outside
 * this class, and constructing the object is the only call needed before both members are set.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// It has no access modifier, so it is internal and only code in the same assembly can create
    /// it; it adds nothing to TableBase beyond its constructor.
    /// </summary>
    class CoolingPowerConsumptionU_71PEY1E5xS_36PT1E5x2 : TableBase
    {
        /// <summary>
        /// The TableBase parameterless constructor runs first, so any defaults it sets are in place
        /// before Comment and Data are overwritten below; every instance gets a newly allocated
        /// array with the same contents.
        /// </summary>
        public CoolingPowerConsumptionU_71PEY1E5xS_36PT1E5x2()
            : base()
        {
            // Records the name of the source document the numbers were copied from; it is free
            // text and nothing in this class parses it.
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // The sizes are 5 blocks × 4 rows × 6 columns, and the nested initializer must match
            // them exactly or the code will not compile. Index [b,0,0] is the block key (23, 25,
            // 27, 29, 32), [b,0,1..5] are the column headings (25, 30, 35, 40, 43) and [b,1..3,0]
            // are the row keys (16, 19, 22), so body cells start at [b,1,1]. For example, block
            // key 27, row key 19 and heading 35 give Data[2,2,3], which is 3.3. All five blocks
            // carry the same body values, so the block key does not change the result. No cell is
            // null here, although the element type allows it.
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
                        2.66f,
                        2.91f,
                        3.17f,
                        2.79f,
                        2.54f
                    },
                                {
                        19f,
                        2.77f,
                        3.04f,
                        3.3f,
                        2.9f,
                        2.65f
                    },
                                {
                        22f,
                        2.88f,
                        3.16f,
                        3.43f,
                        3.02f,
                        2.75f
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
                        2.66f,
                        2.91f,
                        3.17f,
                        2.79f,
                        2.54f
                    },
                                {
                        19f,
                        2.77f,
                        3.04f,
                        3.3f,
                        2.9f,
                        2.65f
                    },
                                {
                        22f,
                        2.88f,
                        3.16f,
                        3.43f,
                        3.02f,
                        2.75f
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
                        2.66f,
                        2.91f,
                        3.17f,
                        2.79f,
                        2.54f
                    },
                                {
                        19f,
                        2.77f,
                        3.04f,
                        3.3f,
                        2.9f,
                        2.65f
                    },
                                {
                        22f,
                        2.88f,
                        3.16f,
                        3.43f,
                        3.02f,
                        2.75f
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
                        2.66f,
                        2.91f,
                        3.17f,
                        2.79f,
                        2.54f
                    },
                                {
                        19f,
                        2.77f,
                        3.04f,
                        3.3f,
                        2.9f,
                        2.65f
                    },
                                {
                        22f,
                        2.88f,
                        3.16f,
                        3.43f,
                        3.02f,
                        2.75f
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
                        2.66f,
                        2.91f,
                        3.17f,
                        2.79f,
                        2.54f
                    },
                                {
                        19f,
                        2.77f,
                        3.04f,
                        3.3f,
                        2.9f,
                        2.65f
                    },
                                {
                        22f,
                        2.88f,
                        3.16f,
                        3.43f,
                        3.02f,
                        2.75f
                    }
                }
            };
        }
    }
}
