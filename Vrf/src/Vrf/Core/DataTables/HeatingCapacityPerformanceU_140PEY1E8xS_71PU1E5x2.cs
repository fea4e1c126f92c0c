/*
 * Fills a constant table: the constructor writes a source note into the inherited Comment and one
 * 4-by-6 nullable float grid into the inherited Data.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformanceU_140PEY1E8xS_71PU1E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_140PEY1E8xS_71PU1E5x2()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";

            // The grid's values match the class above. Its top row is 0, -5, 0, 6, 10, 15, and its
            // first column continues 16, 20, 24.
            float?[,,] d = {
	                            {{(float?)0,(float?)-5,(float?)0,(float?)6,(float?)10,(float?)15},{(float?)16,(float?)16.7f,(float?)17.2f,(float?)17.3f,(float?)17.3f,(float?)17.3f},{(float?)20,(float?)15.5f,(float?)15.9f,(float?)16,(float?)16,(float?)16},{(float?)24,(float?)14.5f,(float?)14.9f,(float?)15,(float?)15,(float?)15}},
                            };
            Data = d;
        }
    }
}
