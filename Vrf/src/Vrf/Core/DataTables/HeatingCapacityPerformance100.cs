/*
 * Fills an inherited float[,,] with a single fixed 4-by-6 grid, so the first dimension has length
 * 1.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformance100 : TableBase
    {
        public HeatingCapacityPerformance100()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The top row starts with 0 and is then followed by -5, 0, 6, 10, 15. Every body row
            // is constant across its columns, for example 15.1 five times, and the rows fall going
            // down, from 15.1 to 13.1.
            Data = new float[,,]
            {
                {
                    { 0f, -5f, 0f, 6f, 10f, 15f },
                    { 16f, 15.1f, 15.1f, 15.1f, 15.1f, 15.1f },
                    { 20f, 14f, 14f, 14f, 14f, 14f },
                    { 24f, 13.1f, 13.1f, 13.1f, 13.1f, 13.1f }
                }
            };
        }
    }
}
