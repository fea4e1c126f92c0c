/*
 * Builds a fixed lookup table: the constructor fills the Comment and Data members inherited from
 * TableBase, so each new instance carries the same values with no further setup.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_200PE1E8xS_71PT2E5x3 : TableBase
    {
        public CoolingCapacityPerformanceU_200PE1E8xS_71PT2E5x3()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // Five blocks of four rows by six cells; each block's first row leads with its own
            // value (23, 25, 27, 29, 32) before a shared 25 to 46 run, and the other three rows
            // are the same in every block.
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
