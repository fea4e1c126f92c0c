/*
 * Stores a fixed lookup grid for TableBase, set once in the constructor through the inherited
 * Comment and Data members.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_71PE1E5_8xS_71PK1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_71PE1E5_8xS_71PK1E5()
        {
            // Records the source of the numbers below.
            this.Comment = @"FROM FILE SM830211-05_captables.pdf";


            // Data is 5 slabs of 4 rows by 6 columns, and a rectangular array forces every row in
            // every slab to keep exactly 6 entries. In each slab, cell [s,0,0] heads the slab (23
            // to 32), row 0 holds the column headings 25 to 46, and column 0 holds the row
            // headings 16, 19 and 22. Example: Data[0,2,3] is 8, found under row heading 19 and
            // column heading 35.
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
