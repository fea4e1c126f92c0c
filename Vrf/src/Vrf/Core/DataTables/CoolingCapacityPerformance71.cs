/*
 * Fills an inherited three-dimensional float table with five fixed 4-by-6 grids, and every slice
 * has the same body.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformance71 : TableBase
    {
        public CoolingCapacityPerformance71()
        {
            // Names the source document only and is not used by the table data.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Only the first entry of each top row changes between slices (23 to 32). Each body
            // row falls from left to right, e.g. the row headed 22 reads 9, 8.7, 8.3, 7.8, 6.8.
            // The drop over the last column is smaller than in the 100 to 140 tables.
            Data = new float[,,]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
                    { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f },
                    { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
                    { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f },
                    { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
                    { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f },
                    { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
                    { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f },
                    { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
                    { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f },
                    { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }
                }
            };
        }
    }
}
