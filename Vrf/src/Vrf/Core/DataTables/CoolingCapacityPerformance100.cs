/*
 * Fills an inherited three-dimensional float table with five fixed 4-by-6 grids when the object is
 * constructed; nothing is computed at run time.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformance100 : TableBase
    {
        public CoolingCapacityPerformance100()
        {
            // The inherited Comment field only names the document the figures were copied from,
            // and nothing in this class reads it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Every slice repeats the same top row except its first entry, which climbs 23, 25,
            // 27, 29, 32. Within each body row the values fall from left to right, and the second
            // and third entries match, e.g. 11.4 and 11.4. A rectangular float[,,] needs equal
            // lengths, so a new column must be added to every row of every slice.
            Data = new float[,,]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 11.4f, 11.4f, 10.9f, 10.2f, 7.4f },
                    { 19f, 12.1f, 12.1f, 11.7f, 10.9f, 7.9f },
                    { 22f, 13.3f, 13.3f, 12.8f, 11.9f, 8.7f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 11.8f, 11.8f, 11.3f, 10.5f, 7.7f },
                    { 19f, 12.6f, 12.6f, 12.1f, 11.2f, 8.2f },
                    { 22f, 13.8f, 13.8f, 13.2f, 12.3f, 9f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 12.2f, 12.2f, 11.7f, 10.9f, 8f },
                    { 19f, 13f, 13f, 12.5f, 11.6f, 8.5f },
                    { 22f, 14.2f, 14.2f, 13.7f, 12.7f, 9.3f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 12.4f, 12.4f, 11.9f, 11f, 8.1f },
                    { 19f, 13.2f, 13.2f, 12.7f, 11.8f, 8.6f },
                    { 22f, 14.5f, 14.5f, 13.9f, 12.9f, 9.5f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 12.5f, 12.5f, 12.1f, 11.2f, 8.2f },
                    { 19f, 13.4f, 13.4f, 12.9f, 12f, 8.8f },
                    { 22f, 14.7f, 14.7f, 14.1f, 13.1f, 9.6f }
                }
            };
        }
    }
}
