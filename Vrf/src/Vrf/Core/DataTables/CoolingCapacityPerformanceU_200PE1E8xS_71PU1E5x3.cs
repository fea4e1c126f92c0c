/*
 * Builds a fixed lookup table whose constructor sets TableBase's Comment and Data, holding the
 * same values as CoolingCapacityPerformanceU_200PE1E8xS_71PT2E5x3 under a different Comment.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_200PE1E8xS_71PU1E5x3 : TableBase
    {
        public CoolingCapacityPerformanceU_200PE1E8xS_71PU1E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Every cell holds a number although the element type is nullable float, and the shape
            // matches the table above: five blocks of four rows by six cells, each block's first
            // row led by 23, 25, 27, 29 or 32.
            float?[, ,] data =
            {
                { { 23, 25, 30, 35, 40, 46 }, { 16.0f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f }, { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }, }
                ,{ { 25f, 25f, 30, 35, 40, 46 }, { 16.0f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f }, { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }, }
                ,{ { 27, 25f, 30, 35, 40, 46 }, { 16.0f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f }, { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }, }
                ,{ { 29f, 25, 30, 35, 40, 46 }, { 16.0f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f }, { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }, }
                ,{ { 32, 25, 30, 35, 40, 46 }, { 16.0f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f }, { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f }, }
            };

            Data = data;
        }
    }
}
