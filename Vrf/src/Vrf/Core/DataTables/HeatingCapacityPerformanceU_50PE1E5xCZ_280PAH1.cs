/*
 * Sets up a constant table: the constructor assigns a source note to Comment and one 4-by-6
 * nullable float grid to Data, both from TableBase.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformanceU_50PE1E5xCZ_280PAH1 : TableBase
    {
        public HeatingCapacityPerformanceU_50PE1E5xCZ_280PAH1()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";

            // The top row is 0 then -5, 0, 6, 10, 15, and each later row opens with 16, 20 or 24,
            // then five values.
            float?[,,] d = {
	                            {{(float?)0,(float?)-5,(float?)0,(float?)6,(float?)10,(float?)15},{(float?)16,(float?)4.4f,(float?)4.7f,(float?)6.5f,(float?)8,(float?)8.5f},{(float?)20,(float?)4.3f,(float?)4.6f,(float?)6.3f,(float?)7.8f,(float?)8.3f},{(float?)24,(float?)4.1f,(float?)4.4f,(float?)6,(float?)7.5f,(float?)7.9f}},
                            };
            Data = d;
        }
    }
}
