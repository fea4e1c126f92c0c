/*
 * Same layout as the neighbouring table: a [5,4,6] grid of nullable floats, built in the
 * constructor and assigned to Data. It has five slices labelled 23 to 32, each with a header row
 * of column values 25 to 43 and rows labelled 16, 19 and 22. Readings here run lower than in that
 * table, for example 13.6 against 14.1 at slice 23, row 16, column 25.
 */
using System;
namespace Vrf.Core.DataTables
{
	internal class CoolingCapacityPerformanceU_140PEY1E8xS_71PT2E5x2 : TableBase
	{
		public CoolingCapacityPerformanceU_140PEY1E8xS_71PT2E5x2()
		{
			// Free-text note kept on the base class; it does not affect the numbers.
			Comment = "FROM SM830211-11CE_captables.pdf";


			//This table's Data is a 3 dimensional array.
			//The coordinates are as follows:
			//	[a,b,c]

			Single?[ , , ] table =
				new Single?[,,]	{
										//23C
								{
								{23,25,30,35,40,43},
								{16,	13.6f,	13.6f,	13.1f,	12.2f,	8.9f},
								{19,	14.6f,	14.6f,	14f,	13f,	9.5f},
								{22,	16f,	16f,	15.4f,	14.3f,	10.4f}
								},
										//25C
								{
								{25,25,30,35,40,43},
								{16,	14.1f,	14.1f,	13.6f,	12.6f,	9.2f},
								{19,	15.1f,	15.1f,	14.5f,	13.5f,	9.9f},
								{22,	16.5f,	16.5f,	15.9f,	14.8f,	10.8f}
								},
										//27C
								{
								{27,25,30,35,40,43},
								{16,	14.6f,	14.6f,	14f,	13.1f,	9.5f},
								{19,	15.6f,	15.6f,	15f,	14f,	10.2f},
								{22,	17.1f,	17.1f,	16.4f,	15.3f,	11.2f}
								},	
										//29C
								{
								{29,25,30,35,40,43},
								{16,	14.8f,	14.8f,	14.3f,	13.3f,	9.7f},
								{19,	15.8f,	15.8f,	15.2f,	14.2f,	10.4f},
								{22,	17.3f,	17.3f,	16.7f,	15.5f,	11.3f}
								},										
										//32C
								{
								{32,25,30,35,40,43},
								{16,	15f,	15f,	14.5f,	13.4f,	9.8f},
								{19,	16.1f,	16.1f,	15.4f,	14.4f,	10.5f},
								{22,	17.6f,	17.6f,	16.9f,	15.7f,	11.5f}
								}		
							};
			// Index [4,3,5] reads 11.5, the last cell. No cell is null, although the element type
			// allows it.
			Data = table; 
		}
	}
}
