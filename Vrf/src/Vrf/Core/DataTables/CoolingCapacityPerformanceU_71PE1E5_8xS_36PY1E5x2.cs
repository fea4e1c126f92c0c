/*
 * Fills a fixed 5 by 4 by 6 table of nullable floats and, in the constructor, hands it and a
 * source note in Comment to the members inherited from TableBase.
 */
using System.Windows;

namespace Vrf.Core.DataTables
{
	internal class CoolingCapacityPerformanceU_71PE1E5_8xS_36PY1E5x2 : TableBase
	{
		public CoolingCapacityPerformanceU_71PE1E5_8xS_36PY1E5x2()
		{
			Comment = @"FROM FILE SM830211-05_captables.pdf";

			// Every block repeats rows 1 to 3, which begin with 16, 19 and 22. Only the first cell
			// of row 0 changes from block to block, rising from 23 to 32.
			float?[,,] Data = new float?[5, 4, 6] {
				// AA = 25 //
				{ 
					{ 23.0f,  25.0f,  30.0f,  35.0f,  40.0f,  46.0f },
					{  16.0f,   8.1f,   7.9f,   7.6f,   7.2f,   6.3f },
					{  19.0f,   8.5f,   8.3f,   8.0f,   7.5f,   6.6f },
					{  22.0f,   9.0f,   8.7f,   8.3f,   7.8f,   6.8f }
				},
				// AA = 30 //
				{ 
					{ 25.0f,    25.0f,  30.0f,  35.0f,  40.0f,  46.0f },
					{  16.0f,   8.1f,   7.9f,   7.6f,   7.2f,   6.3f },
					{  19.0f,   8.5f,   8.3f,   8.0f,   7.5f,   6.6f },
					{  22.0f,   9.0f,   8.7f,   8.3f,   7.8f,   6.8f }
				},
				// AA = 33 //
				{ 
					{  27.0f,   25.0f,  30.0f,  35.0f,  40.0f,  46.0f },
					{  16.0f,   8.1f,   7.9f,   7.6f,   7.2f,   6.3f },
					{  19.0f,   8.5f,   8.3f,   8.0f,   7.5f,   6.6f },
					{  22.0f,   9.0f,   8.7f,   8.3f,   7.8f,   6.8f }
				},
				// AA = 36 //
				{ 
					{ 29.0f,  25.0f,  30.0f,  35.0f,  40.0f,  46.0f },
					{  16.0f,   8.1f,   7.9f,   7.6f,   7.2f,   6.3f },
					{  19.0f,   8.5f,   8.3f,   8.0f,   7.5f,   6.6f },
					{  22.0f,   9.0f,   8.7f,   8.3f,   7.8f,   6.8f }
				},
				// AA = 39 //
				{ 
					{ 32.0f,  25.0f,  30.0f,  35.0f,  40.0f,  46.0f },
					{  16.0f,   8.1f,   7.9f,   7.6f,   7.2f,   6.3f },
					{  19.0f,   8.5f,   8.3f,   8.0f,   7.5f,   6.6f },
					{  22.0f,   9.0f,   8.7f,   8.3f,   7.8f,   6.8f }
				}
			};
			// The this. prefix is needed because the local shadows the inherited member; without
			// it the local would be assigned to itself.
			this.Data = Data;
		}
	}
}
