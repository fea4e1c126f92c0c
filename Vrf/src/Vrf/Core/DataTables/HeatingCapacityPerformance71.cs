/*
 * Fills an inherited float[,,] with one fixed 4-by-6 grid at construction.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformance71 : TableBase
    {
        public HeatingCapacityPerformance71()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The rows rise and then level off, e.g. 8.2, 8.5, 9.7, 9.9, 9.9. Each value sits a
            // little above the matching cell of the 60 table.
            Data = new float[,,]
            {
                {
                    { 0f, -5f, 0f, 6f, 10f, 15f },
                    { 16f, 8.2f, 8.5f, 9.7f, 9.9f, 9.9f },
                    { 20f, 7.8f, 8.1f, 9f, 9f, 9f },
                    { 24f, 7.4f, 7.7f, 8.1f, 8.1f, 8.1f }
                }
            };
        }
    }
}
