/*
 * Holds one fixed table of nullable float values, filled entirely in the constructor and stored
 * through the Comment and Data members inherited from TableBase. The table is a 5 x 4 x 6 array
 * made of five blocks, each with one header row followed by three value rows of six cells. Nothing
 * is computed here: the class only supplies literal numbers and a source note, and any lookup over
 * them is done by code outside this class. Constructing an instance is the only step needed before
 * Data and Comment hold their contents.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Internal, so only code in the same assembly can create it. It declares no fields or methods
    /// of its own and relies on TableBase for storing Comment and Data and for whatever reads them
    /// afterwards.
    /// </summary>
    internal class CoolingPowerConsumptionU_125PE1E5_8xS_45PY1E5x3 : TableBase
    {
        /// <summary>
        /// The parameterless constructor does the whole setup in two assignments and touches no
        /// other state. Each new instance therefore gets the same comment text and its own newly
        /// allocated array with identical contents, so changing one instance's Data leaves the
        /// others unchanged.
        /// </summary>
        public CoolingPowerConsumptionU_125PE1E5_8xS_45PY1E5x3()
        {
            // Verbatim string naming the document the numbers were copied from. Nothing in this
            // class reads it back, so editing it does not change any value in Data.
            this.Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Indexed as Data[block, row, column]. In each block, row 0 holds a key cell (23, 25,
            // 27, 29, 32 for blocks 0 to 4) followed by the same five headers 25, 30, 35, 40, 46.
            // Rows 1 to 3 each start with their own key (16, 19, 22) followed by five values under
            // those headers. For example, Data[0, 1, 3] is 4.27, the value under header 35 in row
            // key 16 of block key 23, and Data[4, 3, 5] is 4.07. Every cell is a non-null literal.
            // The bracketed sizes must match the initializer exactly or the file will not compile.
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
