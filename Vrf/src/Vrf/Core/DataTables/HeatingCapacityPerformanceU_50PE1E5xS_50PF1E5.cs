/*
 * Defines a fixed table: the constructor puts a source note in the inherited Comment and a single
 * 4-by-6 nullable float grid in the inherited Data.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformanceU_50PE1E5xS_50PF1E5 : TableBase
    {
        public HeatingCapacityPerformanceU_50PE1E5xS_50PF1E5()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";

            // The top row reads 0, -5, 0, 6, 10, 15, and the rows led by 16, 20 and 24 each hold
            // five values.
            float?[,,] d = {
	                            {{(float?)0,(float?)-5,(float?)0,(float?)6,(float?)10,(float?)15},{(float?)16,(float?)4.6f,(float?)4.9f,(float?)6.7f,(float?)8.3f,(float?)8.8f},{(float?)20,(float?)4.4f,(float?)4.7f,(float?)6.5f,(float?)8,(float?)8.5f},{(float?)24,(float?)4.3f,(float?)4.5f,(float?)6.2f,(float?)7.7f,(float?)8.2f}},
                            };
            Data = d;
        }
    }
}
