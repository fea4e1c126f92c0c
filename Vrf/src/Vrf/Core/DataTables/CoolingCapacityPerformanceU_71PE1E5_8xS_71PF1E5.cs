/*
 * Supplies the same 5 by 4 by 6 nullable float table and Comment text as
 * CoolingCapacityPerformanceU_71PE1E5_8xS_36PY1E5x2, setting both on the inherited TableBase
 * members in the constructor.
 */
using System.Windows;

namespace Vrf.Core.DataTables
{
	internal class CoolingCapacityPerformanceU_71PE1E5_8xS_71PF1E5 : TableBase
	{
		public CoolingCapacityPerformanceU_71PE1E5_8xS_71PF1E5()
		{
			Comment = @"FROM FILE SM830211-05_captables.pdf";

			// An initializer that disagrees with the declared sizes of 5, 4 and 6 fails to
			// compile, so any change must keep four rows of six cells in each of five blocks.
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
			// Writes through this. because the local of the same name hides the inherited member.
			this.Data = Data;
		}
	}
}
