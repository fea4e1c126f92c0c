/*
 * Fills an inherited float[,,] with one fixed 4-by-6 grid at construction.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformance125 : TableBase
    {
        public HeatingCapacityPerformance125()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each row rises and then levels off, e.g. 16.7, 17.2, 17.3, 17.3, 17.3, whereas the
            // 100 table is flat across every row. Rows fall going down.
            Data = new float[,,]
            {
                {
                    { 0f, -5f, 0f, 6f, 10f, 15f },
                    { 16f, 16.7f, 17.2f, 17.3f, 17.3f, 17.3f },
                    { 20f, 15.5f, 15.9f, 16f, 16f, 16f },
                    { 24f, 14.5f, 14.9f, 15f, 15f, 15f }
                }
            };
        }
    }
}
