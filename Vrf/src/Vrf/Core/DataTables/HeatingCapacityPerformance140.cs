/*
 * Fills an inherited float[,,] with one fixed 4-by-6 grid at construction.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformance140 : TableBase
    {
        public HeatingCapacityPerformance140()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each row rises over the first three columns and then stays level, e.g. 18.1, 19.2,
            // 19.4, 19.4, 19.4. Rows fall going down, from 18.1 to 15.7 in the first body column.
            Data = new float[,,]
            {
                {
                    { 0f, -5f, 0f, 6f, 10f, 15f },
                    { 16f, 18.1f, 19.2f, 19.4f, 19.4f, 19.4f },
                    { 20f, 16.7f, 17.8f, 18f, 18f, 18f },
                    { 24f, 15.7f, 16.7f, 16.9f, 16.9f, 16.9f }
                }
            };
        }
    }
}
