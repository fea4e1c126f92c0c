/*
 * Fills a TableBase-derived table with fixed literal data and computes nothing. The constructor
 * sets the inherited Comment text, then builds a 5×4×6 array of nullable floats and assigns it to
 * the inherited Data member.
 */
namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Расчетная таблица
	/// </summary>
	internal class SensibleHeatCapacityU_125PE1E5_8xS_60PK1E5x2 : TableBase
	{
		
		public SensibleHeatCapacityU_125PE1E5_8xS_60PK1E5x2()
			: base()
		{
			this.Comment = "FROM FILE SM830211-05_captables.pdf";

			// The declared sizes 5, 4 and 6 must match the initializer exactly, or the code will
			// not compile. Each block's first row starts with a cell that changes per block (23,
			// 25, 27, 29, 32) and then repeats 25, 30, 35, 40, 46. Rows 1–3 start with 16, 19 and
			// 22, each followed by five values.
			float? [,,] data = new float?[5, 4, 6]
			{
				{
					{ 23.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 9.8f, 9.9f, 9.6f, 9.3f, 7.9f },
					{ 19.0f, 7.4f, 7.5f, 7.2f, 6.9f, 5.5f },
					{ 22.0f, 5.2f, 5.2f, 5.0f, 4.6f, 3.4f }
				},
				{
					{ 25.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 11.7f, 11.7f, 11.4f, 11.1f, 8.6f },
					{ 19.0f, 9.3f, 9.3f, 9.0f, 8.7f, 7.3f },
					{ 22.0f, 6.9f, 6.9f, 6.7f, 6.4f, 5.0f }
				},
				{
					{ 27.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 13.6f, 13.6f, 13.1f, 12.2f, 8.9f },
					{ 19.0f, 11.2f, 11.2f, 10.8f, 10.5f, 9.1f },
					{ 22.0f, 8.8f, 8.8f, 8.4f, 8.2f, 6.7f }
				},
				{
					{ 29.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 13.8f, 13.8f, 13.3f, 12.4f, 9.0f },
					{ 19.0f, 12.8f, 12.9f, 12.5f, 12.3f, 9.7f },
					{ 22.0f, 10.5f, 10.6f, 10.2f, 10.0f, 8.4f }
				},
				{
					{ 32.0f, 25.0f, 30.0f, 35.0f, 40.0f, 46.0f },
					{ 16.0f, 14.0f, 14.0f, 13.5f, 12.6f, 9.2f },
					{ 19.0f, 13.0f, 13.1f, 12.7f, 12.5f, 9.8f },
					{ 22.0f, 10.6f, 10.7f, 10.4f, 10.1f, 8.5f }
				}
			};

			// Every element is non-null here, although float? would allow gaps.
			Data = data;
		}
	}
}
