/*
 * Builds one fixed grid of numbers for the shared TableBase code. The constructor puts a source
 * note in the inherited Comment and a 5×4×6 array of nullable floats in the inherited Data.
 * Nothing is computed here, so the numbers and their layout are the whole content of the table.
 * Each construction runs the array initializer again, so every instance gets its own new array
 * with the same values.
 */
using System;


namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Internal, so only code in this assembly can create it. Anything it does beyond carrying
    /// these two values comes from TableBase.
    /// </summary>
    internal class SensibleHeatCapacityU_250PE1E8xS_125PU1E5x2 : TableBase
    {
        /// <summary>
        /// Takes no arguments, so every instance ends up with identical Comment text and identical
        /// Data values.
        /// </summary>
        public SensibleHeatCapacityU_250PE1E8xS_125PU1E5x2()
        {
            // Verbatim string literal, stored as written in the inherited Comment; changing it
            // leaves the numeric grid untouched.
            this.Comment =
@"FROM FILE SM830211-05_captables.pdf";

            // Indexed as [block, row, column] with 5 blocks, 4 rows and 6 columns. In every block,
            // row 0 is that block's own leading value followed by 25, 30, 35, 40, 46, and rows 1
            // to 3 start with 16, 19 and 22. For example, Data[2,1,3] is found in block 2 (the one
            // led by 27), in the row led by 16, at column 3, which gives 12.8. The element type
            // allows null, but every cell here holds a number. Any new block must keep the 4×6
            // shape, because a rectangular array initializer requires all blocks to match.
            Single?[,,] Data =
{
                {
                    {
                        23.0f,
                        25.0f,
                        30.0f,
                        35.0f,
                        40.0f,
                        46.0f
                    },
                    {
                        16.0f,
                        9.5f,
                        9.6f,
                        9.3f,
                        9.0f,
                        7.6f
                    },
                    {
                        19.0f,
                        7.3f,
                        7.3f,
                        7.0f,
                        6.8f,
                        5.4f
                    },
                    {
                        22.0f,
                        5.1f,
                        5.0f,
                        4.9f,
                        4.5f,
                        3.3f
                    }
                },
                {
                    {
                        25.0f,
                        25.0f,
                        30.0f,
                        35.0f,
                        40.0f,
                        46.0f
                    },
                    {
                        16.0f,
                        11.3f,
                        11.4f,
                        11.0f,
                        10.7f,
                        8.6f
                    },
                    {
                        19.0f,
                        8.9f,
                        9.0f,
                        8.6f,
                        8.4f,
                        6.9f
                    },
                    {
                        22.0f,
                        6.8f,
                        6.7f,
                        6.6f,
                        6.1f,
                        4.8f
                    }
                },
                {
                    {
                        27.0f,
                        25.0f,
                        30.0f,
                        35.0f,
                        40.0f,
                        46.0f
                    },
                    {
                        16.0f,
                        13.2f,
                        13.2f,
                        12.8f,
                        12.2f,
                        8.9f
                    },
                    {
                        19.0f,
                        10.7f,
                        10.8f,
                        10.4f,
                        10.1f,
                        8.6f
                    },
                    {
                        22.0f,
                        8.5f,
                        8.5f,
                        8.2f,
                        7.9f,
                        6.4f
                    }
                },
                {
                    {
                        29.0f,
                        25.0f,
                        30.0f,
                        35.0f,
                        40.0f,
                        46.0f
                    },
                    {
                        16.0f,
                        13.8f,
                        13.8f,
                        13.3f,
                        12.4f,
                        9.0f
                    },
                    {
                        19.0f,
                        12.5f,
                        12.5f,
                        12.0f,
                        11.8f,
                        9.7f
                    },
                    {
                        22.0f,
                        10.2f,
                        10.2f,
                        9.9f,
                        9.6f,
                        8.0f
                    }
                },
                {
                    {
                        32.0f,
                        25.0f,
                        30.0f,
                        35.0f,
                        40.0f,
                        46.0f
                    },
                    {
                        16.0f,
                        14.0f,
                        14.0f,
                        13.5f,
                        12.6f,
                        9.2f
                    },
                    {
                        19.0f,
                        12.7f,
                        12.6f,
                        12.2f,
                        12.0f,
                        9.8f
                    },
                    {
                        22.0f,
                        10.3f,
                        10.4f,
                        10.0f,
                        9.8f,
                        8.1f
                    }
                }
            };
            // The local named Data hides the inherited member of the same name, so base is needed
            // here; a plain Data = Data would only assign the local to itself and leave the
            // inherited Data unset.
            base.Data = Data;
        }
    }
}
