// ReSharper disable once CheckNamespace
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Supplies one fixed table by deriving from TableBase and setting its Comment and Data in the
    /// constructor, and it declares no members of its own.
    /// </summary>
    internal class CoolingCapacityPerformanceU_60PE1E5xS_60PN1E5 : TableBase
    {
        /// <summary>
        /// Each call builds a new array from the literal below, so two instances never share one
        /// table object.
        /// </summary>
        public CoolingCapacityPerformanceU_60PE1E5xS_60PN1E5()
        {
            // Holds a plain source label for the table, and nothing in this class reads it back.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The literal fixes the shape at 5 blocks of 4 rows by 6 columns, so data[2, 0, 0] is
            // 27 and data[0, 1, 3] is 6.8, and C# rejects a row of any other length at compile
            // time. Row 0 of each block opens with a cell that changes per block (23 up to 32),
            // rows 1 to 3 open with 16, 19 and 22, and all the other cells repeat in every block.
            float?[,,] data =
            {
                {
                    {
                        23f, 25f, 30f, 35f, 40f, 46f,
                    },
                    {
                        16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f,
                    },
                    {
                        19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f,
                    },
                    {
                        22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f, 
                    }
                },
                {
                    {
                        25f, 25f, 30f, 35f, 40f, 46f,
                    },
                    {
                        16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f,
                    },
                    {
                        19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f,
                    },
                    {
                        22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f, 
                    }
                },
                {
                    {
                        27f, 25f, 30f, 35f, 40f, 46f,
                    },
                    {
                        16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f,
                    },
                    {
                        19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f,
                    },
                    {
                        22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f, 
                    }
                },
                {
                    {
                        29f, 25f, 30f, 35f, 40f, 46f,
                    },
                    {
                        16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f,
                    },
                    {
                        19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f,
                    },
                    {
                        22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f, 
                    }
                },
                {
                    {
                        32f, 25f, 30f, 35f, 40f, 46f,
                    },
                    {
                        16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f,
                    },
                    {
                        19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f,
                    },
                    {
                        22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f, 
                    }
                },
            };

            // The float? element type lets a cell be null, though every cell here holds a number.
            Data = data;
        }
    }
}
