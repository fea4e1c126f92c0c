/*
 * Fills an inherited float[,,] with one fixed 4-by-6 grid at construction.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformance60 : TableBase
    {
        public HeatingCapacityPerformance60()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // In every row the values climb up to the fourth or fifth column and stay flat after
            // that, e.g. 7.3, 7.5, 8.6, 8.8, 8.8 in the row headed 16. Rows fall going down.
            Data = new float[,,]
            {
                {
                    { 0f, -5f, 0f, 6f, 10f, 15f },
                    { 16f, 7.3f, 7.5f, 8.6f, 8.8f, 8.8f },
                    { 20f, 7f, 7.2f, 8f, 8f, 8f },
                    { 24f, 6.6f, 6.8f, 7.2f, 7.2f, 7.2f }
                }
            };
        }
    }
}
