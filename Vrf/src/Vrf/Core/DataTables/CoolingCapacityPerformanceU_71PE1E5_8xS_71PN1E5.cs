/*
 * Holds the same fixed lookup grid as CoolingCapacityPerformanceU_71PE1E5_8xS_71PK1E5, set once in
 * the constructor through TableBase's inherited Comment and Data members.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_71PE1E5_8xS_71PN1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_71PE1E5_8xS_71PN1E5()
        {
            // Names the source of the numbers.
            this.Comment = @"FROM FILE SM830211-05_captables.pdf";


            // The five slabs are identical except for their first cell (23, 25, 27, 29, 32), so
            // the values do not change from slab to slab. Integer literals such as 23 or 9 convert
            // implicitly to float?, and no entry is null. Example: Data[4,3,5] is 6.8, found under
            // row heading 22 and column heading 46.
            this.Data = new float?[,,]
			{
				
                { //COOLING
					 {	23	   ,		25	   ,		30	   ,		35	   ,		40	   ,		46	   }
					,{	16	   ,		8.1f	   ,		7.9f	   ,		7.6f	   ,		7.2f	   ,		6.3f	   }
					,{	19	   ,		8.5f	   ,		8.3f	   ,		8	   ,		7.5f	   ,		6.6f	   }
					,{	22	   ,		9	   ,		8.7f	   ,		8.3f	   ,		7.8f	   ,		6.8f	   }
				},
				
                {
				     {	25	   ,		25	   ,		30	   ,		35	   ,		40	   ,		46	   }
					,{	16	   ,		8.1f	   ,		7.9f	   ,		7.6f	   ,		7.2f	   ,		6.3f	   }
					,{	19	   ,		8.5f	   ,		8.3f	   ,		8	   ,		7.5f	   ,		6.6f	   }
					,{	22	   ,		9	   ,		8.7f	   ,		8.3f	   ,		7.8f	   ,		6.8f	   }
				},
				
                {
					 {	27	   ,		25	   ,		30	   ,		35	   ,		40	   ,		46	   }
					,{	16	   ,		8.1f	   ,		7.9f	   ,		7.6f	   ,		7.2f	   ,		6.3f	   }
					,{	19	   ,		8.5f	   ,		8.3f	   ,		8	   ,		7.5f	   ,		6.6f	   }
					,{	22	   ,		9	   ,		8.7f	   ,		8.3f	   ,		7.8f	   ,		6.8f	   }
				},
				
                {
					 {	29	   ,		25	   ,		30	   ,		35	   ,		40	   ,		46	   }
					,{	16	   ,		8.1f	   ,		7.9f	   ,		7.6f	   ,		7.2f	   ,		6.3f	   }
					,{	19	   ,		8.5f	   ,		8.3f	   ,		8	   ,		7.5f	   ,		6.6f	   }
					,{	22	   ,		9	   ,		8.7f	   ,		8.3f	   ,		7.8f	   ,		6.8f	   }
				},
				
                {
					 {	32	   ,		25	   ,		30	   ,		35	   ,		40	   ,		46	   }
					,{	16	   ,		8.1f	   ,		7.9f	   ,		7.6f	   ,		7.2f	   ,		6.3f	   }
					,{	19	   ,		8.5f	   ,		8.3f	   ,		8	   ,		7.5f	   ,		6.6f	   }
					,{	22	   ,		9	   ,		8.7f	   ,		8.3f	   ,		7.8f	   ,		6.8f	   }
				}
            };
        }
    }
}
