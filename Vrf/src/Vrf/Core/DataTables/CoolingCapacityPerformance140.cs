/*
 * Fills an inherited three-dimensional float table with five fixed 4-by-6 grids at construction,
 * laid out like the 100 and 125 tables but with the largest body values of the three.
 */
namespace Vrf.Core.DataTables
{
	class CoolingCapacityPerformance140 : TableBase
    {
        public CoolingCapacityPerformance140()
        {
			// A label naming the source document; Data does not depend on it.
			Comment = "FROM FILE SM830211-05_captables.pdf";
            // The first entries of the slices step 23, 25, 27, 29, 32, and the rest of each top
            // row is the same in every slice. In the last slice the row headed 22 reads 18.2,
            // 18.2, 17.5, 16.3, 11.9: the first two values are equal and the values then drop.
            // Keep every row at six entries, because a float[,,] must be rectangular.
            Data = new float[,,]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 14.1f, 14.1f, 13.6f, 12.6f, 9.2f },
                    { 19f, 15.1f, 15.1f, 14.5f, 13.5f, 9.8f },
                    { 22f, 16.5f, 16.5f, 15.9f, 14.8f, 10.8f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 14.6f, 14.6f, 14f, 13.1f, 9.5f },
                    { 19f, 15.6f, 15.6f, 15f, 13.9f, 10.2f },
                    { 22f, 17.1f, 17.1f, 16.4f, 15.3f, 11.2f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 15.1f, 15.1f, 14.5f, 13.5f, 9.9f },
                    { 19f, 16.1f, 16.1f, 15.5f, 14.4f, 10.5f },
                    { 22f, 17.7f, 17.7f, 17f, 15.8f, 11.5f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 15.3f, 15.3f, 14.7f, 13.7f, 10f },
                    { 19f, 16.4f, 16.4f, 15.7f, 14.6f, 10.7f },
                    { 22f, 17.9f, 17.9f, 17.2f, 16f, 11.7f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 15.5f, 15.5f, 14.9f, 13.9f, 10.2f },
                    { 19f, 16.6f, 16.6f, 16f, 14.8f, 10.9f },
                    { 22f, 18.2f, 18.2f, 17.5f, 16.3f, 11.9f }
                }
            };
        }
    }
}
