/*
 * Supplies one fixed table of nullable float values to TableBase by setting the inherited Comment
 * and Data members in the constructor, with no logic of its own. The data is a 5 x 4 x 6 array
 * arranged as five blocks, and each block pairs a header row with three value rows. Row and column
 * keys sit in the tables themselves, in the first row and first column of every block, so a reader
 * can match a value to its keys by position alone. No method here reads the values back.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Internal and sealed by nothing, yet it adds no members, so its whole behaviour is the base
    /// class's handling of the Comment and Data values set below.
    /// </summary>
    internal class CoolingPowerConsumptionU_125PE1E5_8xS_60PF1E5x2 : TableBase
    {
        /// <summary>
        /// Runs the two assignments in order and nothing else. Every construction allocates a new
        /// array with the same literals, so instances never share Data storage and always start
        /// with equal contents.
        /// </summary>
        public CoolingPowerConsumptionU_125PE1E5_8xS_60PF1E5x2()
        {
            // Stores the name of the document the figures were taken from as plain text. No code
            // in this class uses it in any calculation.
            this.Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Read as Data[block, row, column]. Cell [b, 0, 0] is the block's key (23, 25, 27, 29
            // or 32), cells [b, 0, 1] to [b, 0, 5] repeat the headers 25 to 46 in every block, and
            // cell [b, r, 0] for rows 1 to 3 holds 16, 19 or 22. For example, Data[1, 3, 2] is
            // 4.4, under header 30 in row key 22 of block key 25, and Data[3, 1, 4] is 4.6. At the
            // same position, values grow slightly from block to block, such as 3.73, 3.8, 3.86,
            // 3.87 and 3.88 at [b, 1, 1]. Resizing requires editing both the bracketed sizes and
            // the initializer.
            this.Data = new float?[5 , 4 , 6] {
                    {
                        {
                                //                                Actual Pd,        25,        30,        35,        40,        46 ,
                            (float?)23                            ,   (float?)25,    (float?)30,    (float?)35,    (float?)40,    (float?)46,       
                        },
                        {
                                //                                       Pe,        25,        30,        35,        40,        46 ,
                            (float?)16                            ,   (float?)3.73,  (float?)4.01,  (float?)4.27,  (float?)4.44,  (float?)3.63,       
                        },
                        {
                                //                                       t1,        25,        30,        35,        40,        46 ,
                            (float?)19                            ,   (float?)3.89,  (float?)4.18,  (float?)4.45,  (float?)4.63,  (float?)3.78,       
                        },
                        {
                                //                                      PI1,        25,        30,        35,        40,        46 ,
                            (float?)22                            ,   (float?)4.03,  (float?)4.33,   (float?)4.6,  (float?)4.79,  (float?)3.91,       
                        }
                    },
                    {
                        {
                                //                                Actual Pd,        25,        30,        35,        40,        46 ,
                            (float?)25                            ,   (float?)25,    (float?)30,    (float?)35,    (float?)40,    (float?)46,       
                        },
                        {
                                //                                       Pe,        25,        30,        35,        40,        46 ,
                            (float?)16                            ,    (float?)3.8,  (float?)4.08,  (float?)4.34,  (float?)4.51,  (float?)3.69,       
                        },
                        {
                                //                                       t1,        25,        30,        35,        40,        46 ,
                            (float?)19                            ,   (float?)3.96,  (float?)4.25,  (float?)4.52,  (float?)4.71,  (float?)3.85,       
                        },
                        {
                                //                                      PI1,        25,        30,        35,        40,        46 ,
                            (float?)22                            ,    (float?)4.1,   (float?)4.4,  (float?)4.68,  (float?)4.87,  (float?)3.98,       
                        }
                    },
                    {
                        {
                                //                                Actual Pd,        25,        30,        35,        40,        46 ,
                            (float?)27                            ,   (float?)25,    (float?)30,    (float?)35,    (float?)40,    (float?)46,       
                        },
                        {
                                //                                       Pe,        25,        30,        35,        40,        46 ,
                            (float?)16                            ,   (float?)3.86,  (float?)4.15,  (float?)4.41,  (float?)4.59,  (float?)3.75,       
                        },
                        {
                                //                                       t1,        25,        30,        35,        40,        46 ,
                            (float?)19                            ,   (float?)4.03,  (float?)4.32,   (float?)4.6,  (float?)4.78,  (float?)3.91,       
                        },
                        {
                                //                                      PI1,        25,        30,        35,        40,        46 ,
                            (float?)22                            ,   (float?)4.16,  (float?)4.47,  (float?)4.76,  (float?)4.95,  (float?)4.05,       
                        }
                    },
                    {
                        {
                                //                                Actual Pd,        25,        30,        35,        40,        46 ,
                            (float?)29                            ,   (float?)25,    (float?)30,    (float?)35,    (float?)40,    (float?)46,       
                        },
                        {
                                //                                       Pe,        25,        30,        35,        40,        46 ,
                            (float?)16                            ,   (float?)3.87,  (float?)4.16,  (float?)4.42,   (float?)4.6,  (float?)3.76,       
                        },
                        {
                                //                                       t1,        25,        30,        35,        40,        46 ,
                            (float?)19                            ,   (float?)4.03,  (float?)4.33,  (float?)4.61,   (float?)4.8,  (float?)3.92,       
                        },
                        {
                                //                                      PI1,        25,        30,        35,        40,        46 ,
                            (float?)22                            ,   (float?)4.17,  (float?)4.48,  (float?)4.77,  (float?)4.96,  (float?)4.06,       
                        }
                    },
                    {
                        {
                                //                                Actual Pd,        25,        30,        35,        40,        46 ,
                            (float?)32                            ,   (float?)25,    (float?)30,    (float?)35,    (float?)40,    (float?)46,       
                        },
                        {
                                //                                       Pe,        25,        30,        35,        40,        46 ,
                            (float?)16                            ,   (float?)3.88,  (float?)4.17,  (float?)4.43,  (float?)4.61,  (float?)3.77,       
                        },
                        {
                                //                                       t1,        25,        30,        35,        40,        46 ,
                            (float?)19                            ,   (float?)4.04,  (float?)4.35,  (float?)4.62,  (float?)4.81,  (float?)3.93,       
                        },
                        {
                                //                                      PI1,        25,        30,        35,        40,        46 ,
                            (float?)22                            ,   (float?)4.18,   (float?)4.5,  (float?)4.78,  (float?)4.97,  (float?)4.07,       
                        }
                    }
            };
        }
    }
}
