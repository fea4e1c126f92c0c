/*
 * Builds one fixed three-dimensional table of nullable floats and hands it, with a text note, to
 * members inherited from TableBase. All the work happens in the constructor: it assigns Comment
 * and then Data, and it computes nothing. The array holds five 4×6 slices. In each slice, row 0
 * carries the column headings 25, 30, 35, 40 and 43 in cells 1–5, column 0 of rows 1–3 carries the
 * row headings 16, 19 and 22, and cell [i,0,0] gives the slice its own heading of 23, 25, 27, 29
 * or 32. The other 3×5 cells of each slice hold the table's figures.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Visible only inside its assembly and declares no members of its own, so everything read from
    /// an instance comes through TableBase once construction has finished.
    /// </summary>
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_60PT1E5x2 : TableBase
    {
        /// <summary>
        /// Takes no arguments and leaves the table fully populated when it returns. Each call runs
        /// the array initializer again, so every instance gets its own array and a change made
        /// through one instance's Data is not seen by another.
        /// </summary>
        public CoolingPowerConsumptionU_125PEY1E5_8xS_60PT1E5x2()
        {
            // Records only where the numbers were transcribed from. No cell in Data depends on
            // this text, so editing it leaves the table unchanged.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            Data = new float?[5, 4, 6]
            {
                {
                    {
                        /* [0,0,0] */ 23.0f,
                        /* [0,0,1] */ 25.0f,
                        /* [0,0,2] */ 30.0f,
                        /* [0,0,3] */ 35.0f,
                        /* [0,0,4] */ 40.0f,
                        /* [0,0,5] */ 43.0f,
                    },
                    {
                        /* [0,1,0] */ 16.0f,
                        /* [0,1,1] */ 4.02f,
                        /* [0,1,2] */ 4.33f,
                        /* [0,1,3] */ 4.64f,
                        /* [0,1,4] */ 4.41f,
                        /* [0,1,5] */ 1.66f,
                    },
                    {
                        /* [0,2,0] */ 19.0f,
                        /* [0,2,1] */ 4.19f,
                        /* [0,2,2] */ 4.51f,
                        /* [0,2,3] */ 4.84f,
                        /* [0,2,4] */ 4.6f,
                        /* [0,2,5] */ 1.73f,
                    },
                    {
                        /* [0,3,0] */ 22.0f,
                        /* [0,3,1] */ 4.33f,
                        /* [0,3,2] */ 4.67f,
                        /* [0,3,3] */ 5.0f,
                        /* [0,3,4] */ 4.75f,
                        /* [0,3,5] */ 1.79f,
                    },
                },
                {
                    {
                        /* [1,0,0] */ 25.0f,
                        /* [1,0,1] */ 25.0f,
                        /* [1,0,2] */ 30.0f,
                        /* [1,0,3] */ 35.0f,
                        /* [1,0,4] */ 40.0f,
                        /* [1,0,5] */ 43.0f,
                    },
                    {
                        /* [1,1,0] */ 16.0f,
                        /* [1,1,1] */ 4.08f,
                        /* [1,1,2] */ 4.4f,
                        /* [1,1,3] */ 4.72f,
                        /* [1,1,4] */ 4.48f,
                        /* [1,1,5] */ 1.68f,
                    },
                    {
                        /* [1,2,0] */ 19.0f,
                        /* [1,2,1] */ 4.26f,
                        /* [1,2,2] */ 4.59f,
                        /* [1,2,3] */ 4.92f,
                        /* [1,2,4] */ 4.67f,
                        /* [1,2,5] */ 1.76f,
                    },
                    {
                        /* [1,3,0] */ 22.0f,
                        /* [1,3,1] */ 4.41f,
                        /* [1,3,2] */ 4.75f,
                        /* [1,3,3] */ 5.09f,
                        /* [1,3,4] */ 4.84f,
                        /* [1,3,5] */ 1.82f,
                    },
                },
                {
                    {
                        /* [2,0,0] */ 27.0f,
                        /* [2,0,1] */ 25.0f,
                        /* [2,0,2] */ 30.0f,
                        /* [2,0,3] */ 35.0f,
                        /* [2,0,4] */ 40.0f,
                        /* [2,0,5] */ 43.0f,
                    },
                    {
                        /* [2,1,0] */ 16.0f,
                        /* [2,1,1] */ 4.15f,
                        /* [2,1,2] */ 4.47f,
                        /* [2,1,3] */ 4.79f,
                        /* [2,1,4] */ 4.55f,
                        /* [2,1,5] */ 1.71f,
                    },
                    {
                        /* [2,2,0] */ 19.0f,
                        /* [2,2,1] */ 4.33f,
                        /* [2,2,2] */ 4.66f,
                        /* [2,2,3] */ 5.0f,
                        /* [2,2,4] */ 4.75f,
                        /* [2,2,5] */ 1.79f,
                    },
                    {
                        /* [2,3,0] */ 22.0f,
                        /* [2,3,1] */ 4.48f,
                        /* [2,3,2] */ 4.83f,
                        /* [2,3,3] */ 5.17f,
                        /* [2,3,4] */ 4.92f,
                        /* [2,3,5] */ 1.85f,
                    },
                },
                {
                    {
                        /* [3,0,0] */ 29.0f,
                        /* [3,0,1] */ 25.0f,
                        /* [3,0,2] */ 30.0f,
                        /* [3,0,3] */ 35.0f,
                        /* [3,0,4] */ 40.0f,
                        /* [3,0,5] */ 43.0f,
                    },
                    {
                        /* [3,1,0] */ 16.0f,
                        /* [3,1,1] */ 4.16f,
                        /* [3,1,2] */ 4.48f,
                        /* [3,1,3] */ 4.81f,
                        /* [3,1,4] */ 4.57f,
                        /* [3,1,5] */ 1.72f,
                    },
                    {
                        /* [3,2,0] */ 19.0f,
                        /* [3,2,1] */ 4.34f,
                        /* [3,2,2] */ 4.68f,
                        /* [3,2,3] */ 5.01f,
                        /* [3,2,4] */ 4.76f,
                        /* [3,2,5] */ 1.79f,
                    },
                    {
                        /* [3,3,0] */ 22.0f,
                        /* [3,3,1] */ 4.49f,
                        /* [3,3,2] */ 4.84f,
                        /* [3,3,3] */ 5.19f,
                        /* [3,3,4] */ 4.93f,
                        /* [3,3,5] */ 1.85f,
                    },
                },
                {
                    {
                        /* [4,0,0] */ 32.0f,
                        /* [4,0,1] */ 25.0f,
                        /* [4,0,2] */ 30.0f,
                        /* [4,0,3] */ 35.0f,
                        /* [4,0,4] */ 40.0f,
                        /* [4,0,5] */ 43.0f,
                    },
                    {
                        /* [4,1,0] */ 16.0f,
                        /* [4,1,1] */ 4.17f,
                        /* [4,1,2] */ 4.49f,
                        /* [4,1,3] */ 4.82f,
                        /* [4,1,4] */ 4.58f,
                        /* [4,1,5] */ 1.72f,
                    },
                    {
                        /* [4,2,0] */ 19.0f,
                        /* [4,2,1] */ 4.35f,
                        /* [4,2,2] */ 4.69f,
                        /* [4,2,3] */ 5.02f,
                        /* [4,2,4] */ 4.77f,
                        /* [4,2,5] */ 1.79f,
                    },
                    {
                        /* [4,3,0] */ 22.0f,
                        /* [4,3,1] */ 4.5f,
                        /* [4,3,2] */ 4.85f,
                        /* [4,3,3] */ 5.2f,
                        /* [4,3,4] */ 4.94f,
                        /* [4,3,5] */ 1.86f,
                    },
                },
            };
        }
    }
}
