
/*
 * Builds one fixed three-dimensional lookup table in the constructor and hands it to the base
 * through Data, with the source file name in Comment. The first index picks one of 11 slabs, keyed
 * 30 to 130 in steps of 10 by cell [s,0,0]. In each slab, row 0 holds the seven column keys 15,
 * 17, 19, 20, 21, 23 and 25. Column 0 of rows 1 to 13 holds the row keys -25, -20, -15, -10, -5,
 * -2.5, 0, 2, 5, 6, 7.5, 10 and 15, the same in every slab. No other state or call order exists.
 */
namespace Vrf.Core.DataTables {
    /// <summary>
    /// Heating power input table for one outdoor unit, filled entirely in the constructor and
    /// exposed only through the base's Comment and Data. With no access modifier at namespace level
    /// the class is internal, so it is visible only within its own assembly.
    /// </summary>
    class OUHeatingPowerInput12HP6 : TableBase {
        /// <summary>
        /// Runs on every construction and builds a fresh 11 x 14 x 8 array of 1232 cells each time.
        /// It takes no arguments, so every instance holds the same values.
        /// </summary>
        public OUHeatingPowerInput12HP6() {

            // Names the datasheet file the numbers were taken from. If the values are re-entered
            // from a different sheet, this has to change with them, or the table will cite a
            // source it no longer matches.
            this.Comment = "TD831151-01_captable2way6_stand_and_highCOP.pdf";
            // The explicit bounds must match the nesting exactly: 11 slabs, 14 rows each and 8
            // cells per row. Adding a key means changing both, or compilation fails. Every cell is
            // given, so none is null despite the float? type. Each double literal is narrowed to
            // single precision, so 3.9 is stored only approximately, while keys such as -2.5 and
            // 7.5 are exact. Example: data[0,1,1] is 3.9 (slab 30, row -25, column 15), and
            // data[10,13,7] is 7.26. No cell exceeds 11.89, which repeats in slabs 100 to 130. In
            // slabs 110 to 130, column 21 equals column 20 in every row.
            float?[, ,] data = new float?[11,14,8] {
                {
                    {
                        (float?) 30,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 3.9,
                        (float?) 3.86,
                        (float?) 3.8,
                        (float?) 3.76,
                        (float?) 3.72,
                        (float?) 3.63,
                        (float?) 3.54
                    },
                    {
                        (float?) -20,
                        (float?) 3.72,
                        (float?) 3.69,
                        (float?) 3.64,
                        (float?) 3.62,
                        (float?) 3.58,
                        (float?) 3.49,
                        (float?) 3.39
                    },
                    {
                        (float?) -15,
                        (float?) 3.51,
                        (float?) 3.49,
                        (float?) 3.45,
                        (float?) 3.43,
                        (float?) 3.4,
                        (float?) 3.34,
                        (float?) 3.24
                    },
                    {
                        (float?) -10,
                        (float?) 3.27,
                        (float?) 3.25,
                        (float?) 3.23,
                        (float?) 3.21,
                        (float?) 3.19,
                        (float?) 3.13,
                        (float?) 3.05
                    },
                    {
                        (float?) -5,
                        (float?) 2.97,
                        (float?) 2.96,
                        (float?) 2.92,
                        (float?) 2.89,
                        (float?) 2.85,
                        (float?) 2.78,
                        (float?) 2.7
                    },
                    {
                        (float?) -2.5,
                        (float?) 2.78,
                        (float?) 2.74,
                        (float?) 2.7,
                        (float?) 2.68,
                        (float?) 2.65,
                        (float?) 2.59,
                        (float?) 2.53
                    },
                    {
                        (float?) 0,
                        (float?) 2.54,
                        (float?) 2.53,
                        (float?) 2.5,
                        (float?) 2.48,
                        (float?) 2.46,
                        (float?) 2.42,
                        (float?) 2.36
                    },
                    {
                        (float?) 2,
                        (float?) 2.39,
                        (float?) 2.36,
                        (float?) 2.34,
                        (float?) 2.33,
                        (float?) 2.32,
                        (float?) 2.28,
                        (float?) 2.24
                    },
                    {
                        (float?) 5,
                        (float?) 2.39,
                        (float?) 2.31,
                        (float?) 2.23,
                        (float?) 2.19,
                        (float?) 2.15,
                        (float?) 2.09,
                        (float?) 2.06
                    },
                    {
                        (float?) 6,
                        (float?) 2.39,
                        (float?) 2.31,
                        (float?) 2.23,
                        (float?) 2.19,
                        (float?) 2.15,
                        (float?) 2.07,
                        (float?) 2
                    },
                    {
                        (float?) 7.5,
                        (float?) 2.39,
                        (float?) 2.31,
                        (float?) 2.23,
                        (float?) 2.19,
                        (float?) 2.15,
                        (float?) 2.07,
                        (float?) 1.98
                    },
                    {
                        (float?) 10,
                        (float?) 2.39,
                        (float?) 2.31,
                        (float?) 2.23,
                        (float?) 2.19,
                        (float?) 2.15,
                        (float?) 2.07,
                        (float?) 1.98
                    },
                    {
                        (float?) 15,
                        (float?) 2.39,
                        (float?) 2.31,
                        (float?) 2.23,
                        (float?) 2.19,
                        (float?) 2.15,
                        (float?) 2.07,
                        (float?) 1.98
                    }
                },
                {
                    {
                        (float?) 40,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 4.99,
                        (float?) 4.89,
                        (float?) 4.75,
                        (float?) 4.68,
                        (float?) 4.61,
                        (float?) 4.47,
                        (float?) 4.32
                    },
                    {
                        (float?) -20,
                        (float?) 4.76,
                        (float?) 4.67,
                        (float?) 4.57,
                        (float?) 4.51,
                        (float?) 4.44,
                        (float?) 4.29,
                        (float?) 4.14
                    },
                    {
                        (float?) -15,
                        (float?) 4.5,
                        (float?) 4.42,
                        (float?) 4.33,
                        (float?) 4.28,
                        (float?) 4.23,
                        (float?) 4.11,
                        (float?) 3.97
                    },
                    {
                        (float?) -10,
                        (float?) 4.2,
                        (float?) 4.13,
                        (float?) 4.05,
                        (float?) 4.01,
                        (float?) 3.96,
                        (float?) 3.86,
                        (float?) 3.74
                    },
                    {
                        (float?) -5,
                        (float?) 3.84,
                        (float?) 3.78,
                        (float?) 3.71,
                        (float?) 3.67,
                        (float?) 3.63,
                        (float?) 3.54,
                        (float?) 3.44
                    },
                    {
                        (float?) -2.5,
                        (float?) 3.63,
                        (float?) 3.57,
                        (float?) 3.51,
                        (float?) 3.48,
                        (float?) 3.44,
                        (float?) 3.34,
                        (float?) 3.21
                    },
                    {
                        (float?) 0,
                        (float?) 3.39,
                        (float?) 3.35,
                        (float?) 3.28,
                        (float?) 3.24,
                        (float?) 3.19,
                        (float?) 3.09,
                        (float?) 2.98
                    },
                    {
                        (float?) 2,
                        (float?) 3.18,
                        (float?) 3.12,
                        (float?) 3.06,
                        (float?) 3.02,
                        (float?) 2.99,
                        (float?) 2.9,
                        (float?) 2.81
                    },
                    {
                        (float?) 5,
                        (float?) 2.83,
                        (float?) 2.78,
                        (float?) 2.74,
                        (float?) 2.72,
                        (float?) 2.69,
                        (float?) 2.63,
                        (float?) 2.55
                    },
                    {
                        (float?) 6,
                        (float?) 2.83,
                        (float?) 2.72,
                        (float?) 2.64,
                        (float?) 2.62,
                        (float?) 2.59,
                        (float?) 2.54,
                        (float?) 2.47
                    },
                    {
                        (float?) 7.5,
                        (float?) 2.83,
                        (float?) 2.72,
                        (float?) 2.61,
                        (float?) 2.56,
                        (float?) 2.5,
                        (float?) 2.41,
                        (float?) 2.36
                    },
                    {
                        (float?) 10,
                        (float?) 2.83,
                        (float?) 2.72,
                        (float?) 2.61,
                        (float?) 2.56,
                        (float?) 2.5,
                        (float?) 2.39,
                        (float?) 2.28
                    },
                    {
                        (float?) 15,
                        (float?) 2.83,
                        (float?) 2.72,
                        (float?) 2.61,
                        (float?) 2.56,
                        (float?) 2.5,
                        (float?) 2.39,
                        (float?) 2.28
                    }
                },
                {
                    {
                        (float?) 50,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 6.31,
                        (float?) 6.08,
                        (float?) 5.85,
                        (float?) 5.74,
                        (float?) 5.62,
                        (float?) 5.4,
                        (float?) 5.18
                    },
                    {
                        (float?) -20,
                        (float?) 6.06,
                        (float?) 5.86,
                        (float?) 5.64,
                        (float?) 5.52,
                        (float?) 5.41,
                        (float?) 5.19,
                        (float?) 4.96
                    },
                    {
                        (float?) -15,
                        (float?) 5.75,
                        (float?) 5.57,
                        (float?) 5.38,
                        (float?) 5.29,
                        (float?) 5.19,
                        (float?) 4.97,
                        (float?) 4.74
                    },
                    {
                        (float?) -10,
                        (float?) 5.39,
                        (float?) 5.22,
                        (float?) 5.05,
                        (float?) 4.96,
                        (float?) 4.87,
                        (float?) 4.69,
                        (float?) 4.5
                    },
                    {
                        (float?) -5,
                        (float?) 4.94,
                        (float?) 4.8,
                        (float?) 4.65,
                        (float?) 4.57,
                        (float?) 4.49,
                        (float?) 4.32,
                        (float?) 4.15
                    },
                    {
                        (float?) -2.5,
                        (float?) 4.69,
                        (float?) 4.55,
                        (float?) 4.41,
                        (float?) 4.34,
                        (float?) 4.26,
                        (float?) 4.11,
                        (float?) 3.95
                    },
                    {
                        (float?) 0,
                        (float?) 4.4,
                        (float?) 4.28,
                        (float?) 4.15,
                        (float?) 4.08,
                        (float?) 4.02,
                        (float?) 3.87,
                        (float?) 3.7
                    },
                    {
                        (float?) 2,
                        (float?) 4.15,
                        (float?) 4.04,
                        (float?) 3.92,
                        (float?) 3.86,
                        (float?) 3.79,
                        (float?) 3.64,
                        (float?) 3.47
                    },
                    {
                        (float?) 5,
                        (float?) 3.72,
                        (float?) 3.62,
                        (float?) 3.51,
                        (float?) 3.46,
                        (float?) 3.4,
                        (float?) 3.28,
                        (float?) 3.14
                    },
                    {
                        (float?) 6,
                        (float?) 3.56,
                        (float?) 3.47,
                        (float?) 3.38,
                        (float?) 3.33,
                        (float?) 3.27,
                        (float?) 3.16,
                        (float?) 3.04
                    },
                    {
                        (float?) 7.5,
                        (float?) 3.33,
                        (float?) 3.26,
                        (float?) 3.18,
                        (float?) 3.14,
                        (float?) 3.09,
                        (float?) 2.99,
                        (float?) 2.88
                    },
                    {
                        (float?) 10,
                        (float?) 3.26,
                        (float?) 3.13,
                        (float?) 2.99,
                        (float?) 2.92,
                        (float?) 2.85,
                        (float?) 2.73,
                        (float?) 2.64
                    },
                    {
                        (float?) 15,
                        (float?) 3.26,
                        (float?) 3.13,
                        (float?) 2.99,
                        (float?) 2.92,
                        (float?) 2.85,
                        (float?) 2.72,
                        (float?) 2.58
                    }
                },
                {
                    {
                        (float?) 60,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 7.9,
                        (float?) 7.54,
                        (float?) 7.18,
                        (float?) 7.01,
                        (float?) 6.83,
                        (float?) 6.49,
                        (float?) 6.16
                    },
                    {
                        (float?) -20,
                        (float?) 7.59,
                        (float?) 7.24,
                        (float?) 6.89,
                        (float?) 6.72,
                        (float?) 6.55,
                        (float?) 6.22,
                        (float?) 5.89
                    },
                    {
                        (float?) -15,
                        (float?) 7.28,
                        (float?) 6.94,
                        (float?) 6.6,
                        (float?) 6.43,
                        (float?) 6.27,
                        (float?) 5.94,
                        (float?) 5.62
                    },
                    {
                        (float?) -10,
                        (float?) 6.86,
                        (float?) 6.56,
                        (float?) 6.25,
                        (float?) 6.1,
                        (float?) 5.95,
                        (float?) 5.65,
                        (float?) 5.34
                    },
                    {
                        (float?) -5,
                        (float?) 6.33,
                        (float?) 6.05,
                        (float?) 5.78,
                        (float?) 5.64,
                        (float?) 5.5,
                        (float?) 5.23,
                        (float?) 4.96
                    },
                    {
                        (float?) -2.5,
                        (float?) 6.01,
                        (float?) 5.76,
                        (float?) 5.5,
                        (float?) 5.37,
                        (float?) 5.24,
                        (float?) 4.98,
                        (float?) 4.73
                    },
                    {
                        (float?) 0,
                        (float?) 5.66,
                        (float?) 5.43,
                        (float?) 5.19,
                        (float?) 5.07,
                        (float?) 4.95,
                        (float?) 4.71,
                        (float?) 4.47
                    },
                    {
                        (float?) 2,
                        (float?) 5.35,
                        (float?) 5.14,
                        (float?) 4.92,
                        (float?) 4.81,
                        (float?) 4.7,
                        (float?) 4.47,
                        (float?) 4.24
                    },
                    {
                        (float?) 5,
                        (float?) 4.83,
                        (float?) 4.64,
                        (float?) 4.45,
                        (float?) 4.35,
                        (float?) 4.25,
                        (float?) 4.04,
                        (float?) 3.83
                    },
                    {
                        (float?) 6,
                        (float?) 4.63,
                        (float?) 4.46,
                        (float?) 4.27,
                        (float?) 4.18,
                        (float?) 4.09,
                        (float?) 3.89,
                        (float?) 3.7
                    },
                    {
                        (float?) 7.5,
                        (float?) 4.34,
                        (float?) 4.18,
                        (float?) 4.02,
                        (float?) 3.94,
                        (float?) 3.85,
                        (float?) 3.68,
                        (float?) 3.5
                    },
                    {
                        (float?) 10,
                        (float?) 3.87,
                        (float?) 3.75,
                        (float?) 3.62,
                        (float?) 3.55,
                        (float?) 3.49,
                        (float?) 3.34,
                        (float?) 3.2
                    },
                    {
                        (float?) 15,
                        (float?) 3.7,
                        (float?) 3.54,
                        (float?) 3.37,
                        (float?) 3.29,
                        (float?) 3.21,
                        (float?) 3.05,
                        (float?) 2.88
                    }
                },
                {
                    {
                        (float?) 70,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 9.31,
                        (float?) 8.87,
                        (float?) 8.44,
                        (float?) 8.23,
                        (float?) 8.01,
                        (float?) 7.59,
                        (float?) 7.18
                    },
                    {
                        (float?) -20,
                        (float?) 9.5,
                        (float?) 8.96,
                        (float?) 8.44,
                        (float?) 8.19,
                        (float?) 7.93,
                        (float?) 7.44,
                        (float?) 6.97
                    },
                    {
                        (float?) -15,
                        (float?) 9.03,
                        (float?) 8.53,
                        (float?) 8.04,
                        (float?) 7.79,
                        (float?) 7.55,
                        (float?) 7.08,
                        (float?) 6.63
                    },
                    {
                        (float?) -10,
                        (float?) 8.56,
                        (float?) 8.08,
                        (float?) 7.62,
                        (float?) 7.39,
                        (float?) 7.16,
                        (float?) 6.71,
                        (float?) 6.28
                    },
                    {
                        (float?) -5,
                        (float?) 7.99,
                        (float?) 7.56,
                        (float?) 7.12,
                        (float?) 6.91,
                        (float?) 6.7,
                        (float?) 6.29,
                        (float?) 5.89
                    },
                    {
                        (float?) -2.5,
                        (float?) 7.61,
                        (float?) 7.2,
                        (float?) 6.79,
                        (float?) 6.59,
                        (float?) 6.39,
                        (float?) 6.01,
                        (float?) 5.62
                    },
                    {
                        (float?) 0,
                        (float?) 7.19,
                        (float?) 6.8,
                        (float?) 6.43,
                        (float?) 6.24,
                        (float?) 6.06,
                        (float?) 5.69,
                        (float?) 5.33
                    },
                    {
                        (float?) 2,
                        (float?) 6.81,
                        (float?) 6.45,
                        (float?) 6.1,
                        (float?) 5.93,
                        (float?) 5.76,
                        (float?) 5.41,
                        (float?) 5.07
                    },
                    {
                        (float?) 5,
                        (float?) 6.16,
                        (float?) 5.85,
                        (float?) 5.54,
                        (float?) 5.39,
                        (float?) 5.23,
                        (float?) 4.92,
                        (float?) 4.61
                    },
                    {
                        (float?) 6,
                        (float?) 5.92,
                        (float?) 5.63,
                        (float?) 5.33,
                        (float?) 5.19,
                        (float?) 5.04,
                        (float?) 4.74,
                        (float?) 4.45
                    },
                    {
                        (float?) 7.5,
                        (float?) 5.55,
                        (float?) 5.28,
                        (float?) 5.02,
                        (float?) 4.88,
                        (float?) 4.75,
                        (float?) 4.48,
                        (float?) 4.21
                    },
                    {
                        (float?) 10,
                        (float?) 4.96,
                        (float?) 4.74,
                        (float?) 4.52,
                        (float?) 4.41,
                        (float?) 4.29,
                        (float?) 4.07,
                        (float?) 3.84
                    },
                    {
                        (float?) 15,
                        (float?) 4.13,
                        (float?) 3.94,
                        (float?) 3.75,
                        (float?) 3.66,
                        (float?) 3.56,
                        (float?) 3.37,
                        (float?) 3.18
                    }
                },
                {
                    {
                        (float?) 80,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 9.49,
                        (float?) 9.02,
                        (float?) 8.54,
                        (float?) 8.31,
                        (float?) 8.07,
                        (float?) 7.61,
                        (float?) 7.15
                    },
                    {
                        (float?) -20,
                        (float?) 9.68,
                        (float?) 9.2,
                        (float?) 8.71,
                        (float?) 8.47,
                        (float?) 8.22,
                        (float?) 7.74,
                        (float?) 7.27
                    },
                    {
                        (float?) -15,
                        (float?) 9.92,
                        (float?) 9.43,
                        (float?) 8.92,
                        (float?) 8.67,
                        (float?) 8.42,
                        (float?) 7.92,
                        (float?) 7.43
                    },
                    {
                        (float?) -10,
                        (float?) 10.24,
                        (float?) 9.73,
                        (float?) 9.2,
                        (float?) 8.9,
                        (float?) 8.58,
                        (float?) 7.96,
                        (float?) 7.36
                    },
                    {
                        (float?) -5,
                        (float?) 9.82,
                        (float?) 9.21,
                        (float?) 8.6,
                        (float?) 8.31,
                        (float?) 8.02,
                        (float?) 7.45,
                        (float?) 6.89
                    },
                    {
                        (float?) -2.5,
                        (float?) 9.44,
                        (float?) 8.85,
                        (float?) 8.28,
                        (float?) 8,
                        (float?) 7.72,
                        (float?) 7.18,
                        (float?) 6.64
                    },
                    {
                        (float?) 0,
                        (float?) 8.98,
                        (float?) 8.41,
                        (float?) 7.86,
                        (float?) 7.59,
                        (float?) 7.33,
                        (float?) 6.81,
                        (float?) 6.31
                    },
                    {
                        (float?) 2,
                        (float?) 8.52,
                        (float?) 7.99,
                        (float?) 7.47,
                        (float?) 7.22,
                        (float?) 6.97,
                        (float?) 6.49,
                        (float?) 6.01
                    },
                    {
                        (float?) 5,
                        (float?) 7.73,
                        (float?) 7.27,
                        (float?) 6.81,
                        (float?) 6.59,
                        (float?) 6.37,
                        (float?) 5.93,
                        (float?) 5.5
                    },
                    {
                        (float?) 6,
                        (float?) 7.44,
                        (float?) 7,
                        (float?) 6.56,
                        (float?) 6.35,
                        (float?) 6.14,
                        (float?) 5.72,
                        (float?) 5.3
                    },
                    {
                        (float?) 7.5,
                        (float?) 6.98,
                        (float?) 6.58,
                        (float?) 6.18,
                        (float?) 5.98,
                        (float?) 5.79,
                        (float?) 5.4,
                        (float?) 5.02
                    },
                    {
                        (float?) 10,
                        (float?) 6.26,
                        (float?) 5.91,
                        (float?) 5.57,
                        (float?) 5.4,
                        (float?) 5.23,
                        (float?) 4.9,
                        (float?) 4.57
                    },
                    {
                        (float?) 15,
                        (float?) 4.98,
                        (float?) 4.73,
                        (float?) 4.49,
                        (float?) 4.37,
                        (float?) 4.25,
                        (float?) 4,
                        (float?) 3.76
                    }
                },
                {
                    {
                        (float?) 90,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 9.84,
                        (float?) 9.31,
                        (float?) 8.79,
                        (float?) 8.53,
                        (float?) 8.27,
                        (float?) 7.76,
                        (float?) 7.25
                    },
                    {
                        (float?) -20,
                        (float?) 10,
                        (float?) 9.47,
                        (float?) 8.94,
                        (float?) 8.68,
                        (float?) 8.41,
                        (float?) 7.89,
                        (float?) 7.37
                    },
                    {
                        (float?) -15,
                        (float?) 10.22,
                        (float?) 9.69,
                        (float?) 9.15,
                        (float?) 8.88,
                        (float?) 8.61,
                        (float?) 8.07,
                        (float?) 7.54
                    },
                    {
                        (float?) -10,
                        (float?) 10.53,
                        (float?) 9.98,
                        (float?) 9.43,
                        (float?) 9.15,
                        (float?) 8.87,
                        (float?) 8.31,
                        (float?) 7.76
                    },
                    {
                        (float?) -5,
                        (float?) 10.95,
                        (float?) 10.38,
                        (float?) 9.8,
                        (float?) 9.51,
                        (float?) 9.22,
                        (float?) 8.64,
                        (float?) 8.03
                    },
                    {
                        (float?) -2.5,
                        (float?) 11.21,
                        (float?) 10.63,
                        (float?) 9.88,
                        (float?) 9.5,
                        (float?) 9.13,
                        (float?) 8.41,
                        (float?) 7.72
                    },
                    {
                        (float?) 0,
                        (float?) 10.9,
                        (float?) 10.15,
                        (float?) 9.43,
                        (float?) 9.07,
                        (float?) 8.73,
                        (float?) 8.05,
                        (float?) 7.4
                    },
                    {
                        (float?) 2,
                        (float?) 10.43,
                        (float?) 9.74,
                        (float?) 9.04,
                        (float?) 8.7,
                        (float?) 8.36,
                        (float?) 7.7,
                        (float?) 7.07
                    },
                    {
                        (float?) 5,
                        (float?) 9.54,
                        (float?) 8.89,
                        (float?) 8.26,
                        (float?) 7.95,
                        (float?) 7.65,
                        (float?) 7.05,
                        (float?) 6.48
                    },
                    {
                        (float?) 6,
                        (float?) 9.19,
                        (float?) 8.56,
                        (float?) 7.96,
                        (float?) 7.67,
                        (float?) 7.38,
                        (float?) 6.81,
                        (float?) 6.26
                    },
                    {
                        (float?) 7.5,
                        (float?) 8.65,
                        (float?) 8.07,
                        (float?) 7.51,
                        (float?) 7.23,
                        (float?) 6.96,
                        (float?) 6.44,
                        (float?) 5.92
                    },
                    {
                        (float?) 10,
                        (float?) 7.78,
                        (float?) 7.27,
                        (float?) 6.78,
                        (float?) 6.54,
                        (float?) 6.3,
                        (float?) 5.84,
                        (float?) 5.39
                    },
                    {
                        (float?) 15,
                        (float?) 6.22,
                        (float?) 5.85,
                        (float?) 5.48,
                        (float?) 5.3,
                        (float?) 5.13,
                        (float?) 4.78,
                        (float?) 4.44
                    }
                },
                {
                    {
                        (float?) 100,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 10.28,
                        (float?) 9.7,
                        (float?) 9.13,
                        (float?) 8.84,
                        (float?) 8.56,
                        (float?) 7.99,
                        (float?) 7.43
                    },
                    {
                        (float?) -20,
                        (float?) 10.42,
                        (float?) 9.84,
                        (float?) 9.27,
                        (float?) 8.98,
                        (float?) 8.69,
                        (float?) 8.11,
                        (float?) 7.55
                    },
                    {
                        (float?) -15,
                        (float?) 10.61,
                        (float?) 10.04,
                        (float?) 9.46,
                        (float?) 9.16,
                        (float?) 8.87,
                        (float?) 8.29,
                        (float?) 7.71
                    },
                    {
                        (float?) -10,
                        (float?) 10.91,
                        (float?) 10.32,
                        (float?) 9.73,
                        (float?) 9.43,
                        (float?) 9.14,
                        (float?) 8.54,
                        (float?) 7.95
                    },
                    {
                        (float?) -5,
                        (float?) 11.32,
                        (float?) 10.73,
                        (float?) 10.12,
                        (float?) 9.81,
                        (float?) 9.51,
                        (float?) 8.89,
                        (float?) 8.27
                    },
                    {
                        (float?) -2.5,
                        (float?) 11.59,
                        (float?) 10.99,
                        (float?) 10.37,
                        (float?) 10.05,
                        (float?) 9.74,
                        (float?) 9.11,
                        (float?) 8.48
                    },
                    {
                        (float?) 0,
                        (float?) 11.89,
                        (float?) 11.28,
                        (float?) 10.65,
                        (float?) 10.34,
                        (float?) 10.02,
                        (float?) 9.37,
                        (float?) 8.54
                    },
                    {
                        (float?) 2,
                        (float?) 11.89,
                        (float?) 11.56,
                        (float?) 10.67,
                        (float?) 10.24,
                        (float?) 9.81,
                        (float?) 8.99,
                        (float?) 8.21
                    },
                    {
                        (float?) 5,
                        (float?) 11.53,
                        (float?) 10.7,
                        (float?) 9.89,
                        (float?) 9.48,
                        (float?) 9.08,
                        (float?) 8.31,
                        (float?) 7.57
                    },
                    {
                        (float?) 6,
                        (float?) 11.18,
                        (float?) 10.34,
                        (float?) 9.54,
                        (float?) 9.15,
                        (float?) 8.77,
                        (float?) 8.03,
                        (float?) 7.31
                    },
                    {
                        (float?) 7.5,
                        (float?) 10.54,
                        (float?) 9.76,
                        (float?) 9.01,
                        (float?) 8.64,
                        (float?) 8.29,
                        (float?) 7.59,
                        (float?) 6.93
                    },
                    {
                        (float?) 10,
                        (float?) 9.52,
                        (float?) 8.82,
                        (float?) 8.16,
                        (float?) 7.83,
                        (float?) 7.52,
                        (float?) 6.9,
                        (float?) 6.31
                    },
                    {
                        (float?) 15,
                        (float?) 7.66,
                        (float?) 7.13,
                        (float?) 6.62,
                        (float?) 6.37,
                        (float?) 6.13,
                        (float?) 5.66,
                        (float?) 5.2
                    }
                },
                {
                    {
                        (float?) 110,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 10.4,
                        (float?) 9.81,
                        (float?) 9.22,
                        (float?) 8.93,
                        (float?) 8.93,
                        (float?) 8.75,
                        (float?) 8.12
                    },
                    {
                        (float?) -20,
                        (float?) 10.53,
                        (float?) 9.94,
                        (float?) 9.36,
                        (float?) 9.06,
                        (float?) 9.06,
                        (float?) 8.89,
                        (float?) 8.25
                    },
                    {
                        (float?) -15,
                        (float?) 10.72,
                        (float?) 10.13,
                        (float?) 9.54,
                        (float?) 9.24,
                        (float?) 9.24,
                        (float?) 9.08,
                        (float?) 8.43
                    },
                    {
                        (float?) -10,
                        (float?) 11.01,
                        (float?) 10.41,
                        (float?) 9.81,
                        (float?) 9.51,
                        (float?) 9.51,
                        (float?) 9.36,
                        (float?) 8.69
                    },
                    {
                        (float?) -5,
                        (float?) 11.42,
                        (float?) 10.82,
                        (float?) 10.2,
                        (float?) 9.89,
                        (float?) 9.89,
                        (float?) 9.89,
                        (float?) 9.06
                    },
                    {
                        (float?) -2.5,
                        (float?) 11.69,
                        (float?) 11.08,
                        (float?) 10.45,
                        (float?) 10.14,
                        (float?) 10.14,
                        (float?) 10.14,
                        (float?) 9.29
                    },
                    {
                        (float?) 0,
                        (float?) 11.89,
                        (float?) 11.38,
                        (float?) 10.74,
                        (float?) 10.43,
                        (float?) 10.43,
                        (float?) 10.43,
                        (float?) 9.58
                    },
                    {
                        (float?) 2,
                        (float?) 11.89,
                        (float?) 11.66,
                        (float?) 11.03,
                        (float?) 10.66,
                        (float?) 10.66,
                        (float?) 10.15,
                        (float?) 9.24
                    },
                    {
                        (float?) 5,
                        (float?) 11.89,
                        (float?) 11.15,
                        (float?) 10.3,
                        (float?) 9.88,
                        (float?) 9.88,
                        (float?) 9.4,
                        (float?) 8.54
                    },
                    {
                        (float?) 6,
                        (float?) 11.68,
                        (float?) 10.82,
                        (float?) 9.96,
                        (float?) 9.55,
                        (float?) 9.55,
                        (float?) 9.08,
                        (float?) 8.25
                    },
                    {
                        (float?) 7.5,
                        (float?) 11.05,
                        (float?) 10.21,
                        (float?) 9.41,
                        (float?) 9.02,
                        (float?) 9.02,
                        (float?) 8.58,
                        (float?) 7.81
                    },
                    {
                        (float?) 10,
                        (float?) 9.99,
                        (float?) 9.24,
                        (float?) 8.53,
                        (float?) 8.18,
                        (float?) 8.18,
                        (float?) 7.8,
                        (float?) 7.1
                    },
                    {
                        (float?) 15,
                        (float?) 8.05,
                        (float?) 7.48,
                        (float?) 6.93,
                        (float?) 6.66,
                        (float?) 6.66,
                        (float?) 6.37,
                        (float?) 5.83
                    }
                },
                {
                    {
                        (float?) 120,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 10.53,
                        (float?) 9.92,
                        (float?) 9.32,
                        (float?) 9.02,
                        (float?) 9.02,
                        (float?) 9.02,
                        (float?) 9.02
                    },
                    {
                        (float?) -20,
                        (float?) 10.65,
                        (float?) 10.05,
                        (float?) 9.44,
                        (float?) 9.14,
                        (float?) 9.14,
                        (float?) 9.14,
                        (float?) 9.14
                    },
                    {
                        (float?) -15,
                        (float?) 10.83,
                        (float?) 10.23,
                        (float?) 9.63,
                        (float?) 9.33,
                        (float?) 9.33,
                        (float?) 9.33,
                        (float?) 9.33
                    },
                    {
                        (float?) -10,
                        (float?) 11.11,
                        (float?) 10.51,
                        (float?) 9.9,
                        (float?) 9.59,
                        (float?) 9.59,
                        (float?) 9.59,
                        (float?) 9.59
                    },
                    {
                        (float?) -5,
                        (float?) 11.52,
                        (float?) 10.91,
                        (float?) 10.29,
                        (float?) 9.98,
                        (float?) 9.98,
                        (float?) 9.98,
                        (float?) 9.98
                    },
                    {
                        (float?) -2.5,
                        (float?) 11.8,
                        (float?) 11.17,
                        (float?) 10.54,
                        (float?) 10.23,
                        (float?) 10.23,
                        (float?) 10.23,
                        (float?) 10.23
                    },
                    {
                        (float?) 0,
                        (float?) 11.89,
                        (float?) 11.48,
                        (float?) 10.84,
                        (float?) 10.52,
                        (float?) 10.52,
                        (float?) 10.52,
                        (float?) 10.52
                    },
                    {
                        (float?) 2,
                        (float?) 11.89,
                        (float?) 11.77,
                        (float?) 11.12,
                        (float?) 10.8,
                        (float?) 10.8,
                        (float?) 10.8,
                        (float?) 10.33
                    },
                    {
                        (float?) 5,
                        (float?) 11.89,
                        (float?) 11.61,
                        (float?) 10.7,
                        (float?) 10.27,
                        (float?) 10.27,
                        (float?) 10.27,
                        (float?) 9.57
                    },
                    {
                        (float?) 6,
                        (float?) 11.89,
                        (float?) 11.27,
                        (float?) 10.39,
                        (float?) 9.95,
                        (float?) 9.95,
                        (float?) 9.95,
                        (float?) 9.24
                    },
                    {
                        (float?) 7.5,
                        (float?) 11.58,
                        (float?) 10.68,
                        (float?) 9.82,
                        (float?) 9.41,
                        (float?) 9.41,
                        (float?) 9.41,
                        (float?) 8.74
                    },
                    {
                        (float?) 10,
                        (float?) 10.47,
                        (float?) 9.67,
                        (float?) 8.91,
                        (float?) 8.54,
                        (float?) 8.54,
                        (float?) 8.54,
                        (float?) 7.95
                    },
                    {
                        (float?) 15,
                        (float?) 8.45,
                        (float?) 7.84,
                        (float?) 7.24,
                        (float?) 6.96,
                        (float?) 6.96,
                        (float?) 6.96,
                        (float?) 6.52
                    }
                },
                {
                    {
                        (float?) 130,
                        (float?) 15,
                        (float?) 17,
                        (float?) 19,
                        (float?) 20,
                        (float?) 21,
                        (float?) 23,
                        (float?) 25
                    },
                    {
                        (float?) -25,
                        (float?) 10.66,
                        (float?) 10.04,
                        (float?) 9.42,
                        (float?) 9.11,
                        (float?) 9.11,
                        (float?) 9.11,
                        (float?) 9.11
                    },
                    {
                        (float?) -20,
                        (float?) 10.77,
                        (float?) 10.16,
                        (float?) 9.54,
                        (float?) 9.23,
                        (float?) 9.23,
                        (float?) 9.23,
                        (float?) 9.23
                    },
                    {
                        (float?) -15,
                        (float?) 10.95,
                        (float?) 10.34,
                        (float?) 9.72,
                        (float?) 9.41,
                        (float?) 9.41,
                        (float?) 9.41,
                        (float?) 9.41
                    },
                    {
                        (float?) -10,
                        (float?) 11.22,
                        (float?) 10.6,
                        (float?) 9.98,
                        (float?) 9.67,
                        (float?) 9.67,
                        (float?) 9.67,
                        (float?) 9.67
                    },
                    {
                        (float?) -5,
                        (float?) 11.63,
                        (float?) 11,
                        (float?) 10.38,
                        (float?) 10.06,
                        (float?) 10.06,
                        (float?) 10.06,
                        (float?) 10.06
                    },
                    {
                        (float?) -2.5,
                        (float?) 11.89,
                        (float?) 11.27,
                        (float?) 10.64,
                        (float?) 10.31,
                        (float?) 10.31,
                        (float?) 10.31,
                        (float?) 10.31
                    },
                    {
                        (float?) 0,
                        (float?) 11.89,
                        (float?) 11.58,
                        (float?) 10.93,
                        (float?) 10.61,
                        (float?) 10.61,
                        (float?) 10.61,
                        (float?) 10.61
                    },
                    {
                        (float?) 2,
                        (float?) 11.89,
                        (float?) 11.87,
                        (float?) 11.22,
                        (float?) 10.89,
                        (float?) 10.89,
                        (float?) 10.89,
                        (float?) 10.89
                    },
                    {
                        (float?) 5,
                        (float?) 11.89,
                        (float?) 11.89,
                        (float?) 11.12,
                        (float?) 10.66,
                        (float?) 10.66,
                        (float?) 10.66,
                        (float?) 10.66
                    },
                    {
                        (float?) 6,
                        (float?) 11.89,
                        (float?) 11.72,
                        (float?) 10.8,
                        (float?) 10.36,
                        (float?) 10.36,
                        (float?) 10.36,
                        (float?) 10.36
                    },
                    {
                        (float?) 7.5,
                        (float?) 11.89,
                        (float?) 11.16,
                        (float?) 10.25,
                        (float?) 9.81,
                        (float?) 9.81,
                        (float?) 9.81,
                        (float?) 9.81
                    },
                    {
                        (float?) 10,
                        (float?) 10.96,
                        (float?) 10.11,
                        (float?) 9.3,
                        (float?) 8.9,
                        (float?) 8.9,
                        (float?) 8.9,
                        (float?) 8.9
                    },
                    {
                        (float?) 15,
                        (float?) 8.87,
                        (float?) 8.21,
                        (float?) 7.57,
                        (float?) 7.26,
                        (float?) 7.26,
                        (float?) 7.26,
                        (float?) 7.26
                    }
                }
            };

            // The axis keys travel inside the array itself, not in separate arrays. Whatever reads
            // Data therefore has to treat row 0 and column 0 of every slab as keys, and cell
            // [s,0,0] as that slab's load, never as power input values. The assignment is the
            // constructor's last step, so Data is set only after every cell has been written.
            this.Data = data;
        }
    }
}
