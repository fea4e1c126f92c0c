/*
 * Builds a table with the same layout as SensibleHeatCapacityU_125PE1E5_8xS_60PK1E5x2 but
 * different inner values. The constructor sets the inherited Comment, then builds a 5×4×6 nullable
 * float array and hands it to Data.
 */
namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Расчетная таблица
	/// </summary>
	internal class SensibleHeatCapacityU_125PE1E5_8xS_60PN1E5x2 : TableBase
	{
		
		public SensibleHeatCapacityU_125PE1E5_8xS_60PN1E5x2()
			: base()
		{
			this.Comment = "FROM FILE SM830211-05_captables.pdf";

			// The leading cells match the other table exactly: 23–32 down the blocks, 25–46 across
			// each first row, and 16, 19, 22 down each block. Only the inner values differ; for
			// example, block 0 row 1 begins 10.4 here and 9.8 there.
			float? [,,] data = new float?[5, 4, 6]
			{
				{
					{ 23.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 10.4f, 10.5f, 10.2f, 10.0f, 8.3f },
					{ 19.0f, 7.7f, 7.7f, 7.4f, 7.2f, 5.9f },
					{ 22.0f, 4.9f, 4.9f, 4.7f, 4.4f, 3.2f }
				},
				{
					{ 25.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 12.7f, 12.8f, 12.4f, 11.8f, 8.6f },
					{ 19.0f, 9.8f, 9.8f, 9.5f, 9.3f, 7.8f },
					{ 22.0f, 7.0f, 6.9f, 6.8f, 6.5f, 5.1f }
				},
				{
					{ 27.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 13.6f, 13.6f, 13.1f, 12.2f, 8.9f },
					{ 19.0f, 12.0f, 12.1f, 11.6f, 11.5f, 9.5f },
					{ 22.0f, 9.2f, 9.3f, 8.9f, 8.7f, 7.1f }
				},
				{
					{ 29.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 13.8f, 13.8f, 13.3f, 12.4f, 9.0f },
					{ 19.0f, 14.1f, 14.1f, 13.6f, 13.2f, 9.7f },
					{ 22.0f, 11.2f, 11.3f, 11.0f, 10.7f, 9.2f }
				},
				{
					{ 32.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 14.0f, 14.0f, 13.5f, 12.6f, 9.2f },
					{ 19.0f, 14.3f, 14.3f, 13.8f, 13.4f, 9.8f },
					{ 22.0f, 11.4f, 11.5f, 11.1f, 10.9f, 9.3f }
				}
			};

			// Data is assigned only after Comment; no element of this array is null.
			Data = data;
		}
	}
}
