/*
 * Builds the same 5×4×6 nullable-float layout as CoolingPowerConsumptionU_125PEY1E5_8xS_60PT1E5x2.
 * The headings in row 0, in column 0 and in each cell [i,0,0] are identical, and so is the Comment
 * text. Only the 3×5 body of each slice differs. The constructor sets the inherited Comment and
 * Data and does nothing else. The body figures run a little higher than the other table's and much
 * higher in column 5. For example, cells [0,1,1..5] read 4.14, 4.46, 4.79, 4.55, 3.13 here against
 * 4.02, 4.33, 4.64, 4.41, 1.66 there.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no members and adds no state to TableBase. Its whole difference from the sibling
    /// class lies in the numbers its constructor loads, so a change in behaviour between the two
    /// comes from the data alone.
    /// </summary>
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_60PT2E5x2 : TableBase
    {
        /// <summary>
        /// Allocates a new array on every construction. Instances never share cells, so writing to
        /// one object's Data does not affect any other object.
        /// </summary>
        public CoolingPowerConsumptionU_125PEY1E5_8xS_60PT2E5x2()
        {
            // Uses the same provenance text as the sibling table. Nothing in Data is derived from
            // it, so editing it does not change the figures.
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
                        /* [0,1,1] */ 4.14f,
                        /* [0,1,2] */ 4.46f,
                        /* [0,1,3] */ 4.79f,
                        /* [0,1,4] */ 4.55f,
                        /* [0,1,5] */ 3.13f,
                    },
                    {
                        /* [0,2,0] */ 19.0f,
                        /* [0,2,1] */ 4.32f,
                        /* [0,2,2] */ 4.66f,
                        /* [0,2,3] */ 4.99f,
                        /* [0,2,4] */ 4.74f,
                        /* [0,2,5] */ 3.27f,
                    },
                    {
                        /* [0,3,0] */ 22.0f,
                        /* [0,3,1] */ 4.47f,
                        /* [0,3,2] */ 4.82f,
                        /* [0,3,3] */ 5.16f,
                        /* [0,3,4] */ 4.91f,
                        /* [0,3,5] */ 3.38f,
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
                        /* [1,1,1] */ 4.21f,
                        /* [1,1,2] */ 4.54f,
                        /* [1,1,3] */ 4.87f,
                        /* [1,1,4] */ 4.62f,
                        /* [1,1,5] */ 3.19f,
                    },
                    {
                        /* [1,2,0] */ 19.0f,
                        /* [1,2,1] */ 4.4f,
                        /* [1,2,2] */ 4.74f,
                        /* [1,2,3] */ 5.08f,
                        /* [1,2,4] */ 4.82f,
                        /* [1,2,5] */ 3.32f,
                    },
                    {
                        /* [1,3,0] */ 22.0f,
                        /* [1,3,1] */ 4.55f,
                        /* [1,3,2] */ 4.9f,
                        /* [1,3,3] */ 5.25f,
                        /* [1,3,4] */ 4.99f,
                        /* [1,3,5] */ 3.44f,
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
                        /* [2,1,1] */ 4.28f,
                        /* [2,1,2] */ 4.62f,
                        /* [2,1,3] */ 4.95f,
                        /* [2,1,4] */ 4.7f,
                        /* [2,1,5] */ 3.24f,
                    },
                    {
                        /* [2,2,0] */ 19.0f,
                        /* [2,2,1] */ 4.47f,
                        /* [2,2,2] */ 4.81f,
                        /* [2,2,3] */ 5.16f,
                        /* [2,2,4] */ 4.9f,
                        /* [2,2,5] */ 3.38f,
                    },
                    {
                        /* [2,3,0] */ 22.0f,
                        /* [2,3,1] */ 4.62f,
                        /* [2,3,2] */ 4.98f,
                        /* [2,3,3] */ 5.34f,
                        /* [2,3,4] */ 5.07f,
                        /* [2,3,5] */ 3.5f,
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
                        /* [3,1,1] */ 4.29f,
                        /* [3,1,2] */ 4.63f,
                        /* [3,1,3] */ 4.96f,
                        /* [3,1,4] */ 4.71f,
                        /* [3,1,5] */ 3.25f,
                    },
                    {
                        /* [3,2,0] */ 19.0f,
                        /* [3,2,1] */ 4.48f,
                        /* [3,2,2] */ 4.83f,
                        /* [3,2,3] */ 5.17f,
                        /* [3,2,4] */ 4.92f,
                        /* [3,2,5] */ 3.39f,
                    },
                    {
                        /* [3,3,0] */ 22.0f,
                        /* [3,3,1] */ 4.63f,
                        /* [3,3,2] */ 4.99f,
                        /* [3,3,3] */ 5.35f,
                        /* [3,3,4] */ 5.09f,
                        /* [3,3,5] */ 3.5f,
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
                        /* [4,1,1] */ 4.3f,
                        /* [4,1,2] */ 4.64f,
                        /* [4,1,3] */ 4.97f,
                        /* [4,1,4] */ 4.72f,
                        /* [4,1,5] */ 3.26f,
                    },
                    {
                        /* [4,2,0] */ 19.0f,
                        /* [4,2,1] */ 4.49f,
                        /* [4,2,2] */ 4.84f,
                        /* [4,2,3] */ 5.19f,
                        /* [4,2,4] */ 4.93f,
                        /* [4,2,5] */ 3.4f,
                    },
                    {
                        /* [4,3,0] */ 22.0f,
                        /* [4,3,1] */ 4.65f,
                        /* [4,3,2] */ 5.01f,
                        /* [4,3,3] */ 5.36f,
                        /* [4,3,4] */ 5.1f,
                        /* [4,3,5] */ 3.51f,
                    },
                },
            };
        }
    }
}
