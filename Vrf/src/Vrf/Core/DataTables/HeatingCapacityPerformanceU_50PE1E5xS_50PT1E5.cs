/*
 * Fills a fixed table: the constructor gives the inherited Comment a source note and the inherited
 * Data one 4-by-6 nullable float grid.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformanceU_50PE1E5xS_50PT1E5 : TableBase
    {
        public HeatingCapacityPerformanceU_50PE1E5xS_50PT1E5()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";

            // Every cell is cast to float?, so the array fits Data's nullable type; the rows begin
            // with 0, 16, 20 and 24.
            float?[,,] d = {
	                            {{(float?)0,(float?)-5,(float?)0,(float?)6,(float?)10,(float?)15},{(float?)16,(float?)4.6f,(float?)4.9f,(float?)6.7f,(float?)8.3f,(float?)8.8f},{(float?)20,(float?)4.4f,(float?)4.7f,(float?)6.5f,(float?)8,(float?)8.5f},{(float?)24,(float?)4.3f,(float?)4.5f,(float?)6.2f,(float?)7.7f,(float?)8.2f}},
                            };
            Data = d;
        }
    }
}
