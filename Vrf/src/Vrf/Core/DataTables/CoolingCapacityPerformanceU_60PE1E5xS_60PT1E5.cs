// ReSharper disable once CheckNamespace
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Has the same role as the table class above: it derives from TableBase and sets Comment and
    /// Data once, in the constructor.
    /// </summary>
    internal class CoolingCapacityPerformanceU_60PE1E5xS_60PT1E5 : TableBase
    {
        /// <summary>
        /// Each instance gets a fresh array made from the literal below.
        /// </summary>
        public CoolingCapacityPerformanceU_60PE1E5xS_60PT1E5()
        {
            // Uses the same source label text as the class above.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Cell for cell this literal equals the one above, with 5 blocks by 4 rows by 6
            // columns, so data.GetLength(2) is 6 and data[4, 0, 0] is 32. Only the first cell of
            // each block's row 0 differs between blocks (23, 25, 27, 29, 32), rows 1 to 3 begin
            // with 16, 19 and 22, and the rest of every block is identical. A row of any other
            // length would not compile, because C# rectangular arrays need equal row lengths.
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

            // Data receives the whole 5 by 4 by 6 array at once, and its float? cells could hold
            // null, but none here do.
            Data = data;
        }
    }
}
