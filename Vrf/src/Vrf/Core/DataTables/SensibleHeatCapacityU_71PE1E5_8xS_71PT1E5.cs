/*
 * Has the same shape as the PN1E5 table. The constructor sets Comment, fills a 5×4×6 nullable
 * float grid and assigns it to the inherited Data property.
 */
using System;

namespace Vrf.Core.DataTables
{
	internal class SensibleHeatCapacityU_71PE1E5_8xS_71PT1E5 : TableBase
	{

		public SensibleHeatCapacityU_71PE1E5_8xS_71PT1E5()
			: base()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";

			// Row 0 of each block and the leading 16, 19 and 22 of rows 1–3 match the PN1E5 table.
			// Differences lie only in the five trailing values of rows 1–3. The +5 block again
			// repeats the 0 block.
			Single?[,,] data = new Single?[5,4,6]
			{
				//Пересчет температуры наружнего воздуха
				//-15
				{
					//IDU380; 
					{23, 25, 30, 35, 40, 46},
					//IDU480 
					{16, 5.9f, 5.8f, 5.7f, 5.4f, 5.0f},
					//IDU560
					{19, 4.4f, 4.3f, 4.3f, 4.0f, 3.6f},
					//IDU670
					{22, 3.2f, 2.9f, 2.8f, 2.7f, 2.3f}
				},
				//-10
				{
					//IDU380; 
					{25, 25, 30, 35, 40, 46},
					//IDU480
					{16, 6.6f, 6.5f, 6.4f, 6.2f, 5.7f},
					//IDU560 
					{19, 5.2f, 5.1f, 5.0f, 4.8f, 4.4f},
					//IDU670
					{22, 3.8f, 3.7f, 3.6f, 3.4f, 3.1f}
				},
				//-5
				{
					//IDU380; 
					{27, 25, 30, 35, 40, 46},
					//IDU480
					{16, 7.4f, 7.3f, 7.1f, 7.0f, 6.3f},
					//IDU560
					{19, 6.0f, 5.9f, 5.7f, 5.5f,	5.2f},
					//IDU670
					{22, 4.6f,    4.5f,    4.4f,    4.2f,    3.9f}
				},
				//0            
				{
					//IDU380; 
					{29, 25, 30, 35, 40, 46},
					//IDU480
					{16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f},
					//IDU560 
					{19, 6.8f, 6.7f, 6.5f, 6.3f, 6.0f},
					//IDU670 
					{22, 5.4f,    5.3f,    5f,   5.0f,   4.5f}
				},
				//+5            			
				{
					//IDU380; 
					{32, 25, 30, 35, 40, 46},
					//IDU480
					{16, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f},
					//IDU560 
					{19, 6.8f, 6.7f, 6.5f, 6.3f, 6.0f},
					//IDU670 
					{22, 5.4f,    5.3f,    5f,   5.0f,   4.5f}	
				}
			};
			// Any change to the grid's shape must edit both the [5,4,6] sizes and the initializer,
			// because C# refuses a mismatch at compile time.
			Data = data;
		}
	}
}
