/*
 * Builds a fixed table: the constructor sets the inherited Comment to a source note and the
 * inherited Data to one 4-by-6 grid of nullable floats.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformanceU_140PEY1E8xS_71PT2E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_140PEY1E8xS_71PT2E5x2()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";

            // The single slice has a top row of 0 then -5, 0, 6, 10, 15, and three rows led by 16,
            // 20 and 24.
            float?[,,] d = {
	                            {{(float?)0,(float?)-5,(float?)0,(float?)6,(float?)10,(float?)15},{(float?)16,(float?)16.7f,(float?)17.2f,(float?)17.3f,(float?)17.3f,(float?)17.3f},{(float?)20,(float?)15.5f,(float?)15.9f,(float?)16,(float?)16,(float?)16},{(float?)24,(float?)14.5f,(float?)14.9f,(float?)15,(float?)15,(float?)15}},
                            };
            Data = d;
        }
    }
}
