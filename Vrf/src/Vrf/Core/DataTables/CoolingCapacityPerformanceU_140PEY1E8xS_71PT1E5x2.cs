/*
 * Defines one capacity lookup table as a fixed grid of nullable floats, built once in the
 * constructor and handed to the base class through Data. The grid has five slices, labelled 23 to
 * 32. Each slice is a header row followed by three data rows labelled 16, 19 and 22. The first
 * cell of every row is its axis label, and the other five cells are readings.
 */
using System;
namespace Vrf.Core.DataTables
{
	internal class CoolingCapacityPerformanceU_140PEY1E8xS_71PT1E5x2 : TableBase
	{
		public CoolingCapacityPerformanceU_140PEY1E8xS_71PT1E5x2()
		{
			// Free-text note kept on the base class; it does not affect the numbers.
			Comment = "FROM SM830211-11CE_captables.pdf";

			//This table's Data is a 3 dimensional array.
			//The coordinates are as follows:
			//	[a,b,c]

			Single?[, ,] table =   
				new Single?[,,]	{
										//23C
								{
								{23,25,30,35,40,43},
								{16,14.1f,14.1f,13.6f,12.6f,9.2f},
								{19,15.1f,15.1f,14.5f,13.5f,9.8f},
								{22,16.5f,16.5f,15.9f,14.8f,10.8f}
								},
										//25C
								{
								{25,25,30,35,40,43},
								{16,	14.6f,	14.6f,	14f,	13.1f,	9.5f},
								{19,	15.6f,	15.6f,	15f,	13.9f,	10.2f},
								{22,	17.1f,	17.1f,	16.4f,	15.3f,	11.2f}
								},
										//27C
								{
								{27,25,30,35,40,43},
								{16,	15.1f,	15.1f,	14.5f,	13.5f,	9.9f},
								{19,	16.1f,	16.1f,	15.5f,	14.4f,	10.5f},
								{22,	17.7f,	17.7f,	17f,	15.8f,	11.5f}
								},	
										//29C
								{
								{29,25,30,35,40,43},
								{16,	15.3f,	15.3f,	14.7f,	13.7f,	10f},
								{19,	16.4f,	16.4f,	15.7f,	14.6f,	10.7f},
								{22,	17.9f,	17.9f,	17.2f,	16f,	11.7f}
								},										
										//32C
								{
								{32,25,30,35,40,43},
								{16,	15.5f,	15.5f,	14.9f,	13.9f,	10.2f},
								{19,	16.6f,	16.6f,	16f,	14.8f,	10.9f},
								{22,	18.2f,	18.2f,	17.5f,	16.3f,	11.9f}
								}	
							};
			// The grid is [5,4,6], so index [0,1,1] reads 14.1 (slice 23, row 16, column 25). In
			// every row the columns for 25 and 30 hold equal values.
			Data = table; 
		}
	}
}
