/*
 * Fills an inherited three-dimensional float table with five fixed 4-by-6 grids at construction,
 * shaped like the 100 table but with larger body values.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformance125 : TableBase
    {
        public CoolingCapacityPerformance125()
        {
            // This string is only a label naming the source document and does not affect Data.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each slice keeps the same top row apart from its first entry (23 to 32), and the
            // body values grow slice by slice. For example, the first cell of the row headed 22
            // goes from 14.9 to 16.4. Rows fall from left to right, and the second and third
            // entries are equal. Every row must keep six entries for the rectangular array to
            // compile.
            Data = new float[,,]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 12.7f, 12.7f, 12.2f, 11.4f, 8.3f },
                    { 19f, 13.6f, 13.6f, 13.1f, 12.2f, 8.9f },
                    { 22f, 14.9f, 14.9f, 14.3f, 13.3f, 9.7f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 13.2f, 13.2f, 12.7f, 11.8f, 8.6f },
                    { 19f, 14.1f, 14.1f, 13.5f, 12.6f, 9.2f },
                    { 22f, 15.4f, 15.4f, 14.8f, 13.8f, 10.1f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 13.6f, 13.6f, 13.1f, 12.2f, 8.9f },
                    { 19f, 14.6f, 14.6f, 14f, 13f, 9.5f },
                    { 22f, 16f, 16f, 15.3f, 14.3f, 10.4f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 13.8f, 13.8f, 13.3f, 12.4f, 9f },
                    { 19f, 14.8f, 14.8f, 14.2f, 13.2f, 9.7f },
                    { 22f, 16.2f, 16.2f, 15.6f, 14.5f, 10.6f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 14f, 14f, 13.5f, 12.6f, 9.2f },
                    { 19f, 15f, 15f, 14.4f, 13.4f, 9.8f },
                    { 22f, 16.4f, 16.4f, 15.8f, 14.7f, 10.7f }
                }
            };
        }
    }
}
