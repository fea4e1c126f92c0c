/*
 * Fills an inherited three-dimensional float table with five fixed 4-by-6 grids whose bodies are
 * identical from slice to slice.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformance60 : TableBase
    {
        public CoolingCapacityPerformance60()
        {
            // Only the name of the source document; it has no effect on the values.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The five slices differ only in the first entry of their top rows (23 to 32), so
            // choosing a different slice returns the same body values. Unlike the 100 to 140
            // tables, the second and third entries differ, e.g. 7.2 then 7. Each row falls
            // steadily, from 7.2 to 6.2 in the row headed 16.
            Data = new float[,,]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 7.2f, 7f, 6.8f, 6.6f, 6.2f },
                    { 19f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 7.2f, 7f, 6.8f, 6.6f, 6.2f },
                    { 19f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 7.2f, 7f, 6.8f, 6.6f, 6.2f },
                    { 19f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 7.2f, 7f, 6.8f, 6.6f, 6.2f },
                    { 19f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 7.2f, 7f, 6.8f, 6.6f, 6.2f },
                    { 19f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f }
                }
            };
        }
    }
}
