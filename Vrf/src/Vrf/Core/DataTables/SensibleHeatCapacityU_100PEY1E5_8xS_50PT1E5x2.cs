/*
 * Fills a table with the same [5, 4, 6] layout, Comment, header rows and row keys as the PN1E5x2
 * table; only the cell values differ, so the same indices point to matching positions in both.
 */
namespace Vrf.Core.DataTables
{
	internal class SensibleHeatCapacityU_100PEY1E5_8xS_50PT1E5x2 : TableBase
	{
		#region Constructors

		public SensibleHeatCapacityU_100PEY1E5_8xS_50PT1E5x2()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// For example, Data[2, 2, 3] is 8.4 here and 9.1 in the PN1E5x2 table. Both cells sit
			// in the third slab, whose header starts with 27, under column key 35 and row key 19.
			Data = new float? [5, 4, 6] {
				#region Temperature Conditions A-1

				{

					{ 23f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 8.3f, 7.9f, 7.6f, 6.6f, 3.9f },
					{ 19f, 6.3f, 6f, 5.7f, 5f, 2.8f },
					{ 22f, 4.5f, 4.3f, 4f, 3.4f, 1.8f },

				},

				#endregion Temperature Conditions A-1

				#region Temperature Conditions A-2

				{

					{ 25f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 9.7f, 9.3f, 8.9f, 7.9f, 4.6f },
					{ 19f, 7.7f, 7.3f, 7f, 6.2f, 3.7f },
					{ 22f, 5.9f, 5.6f, 5.3f, 4.6f, 2.6f },

				},

				#endregion Temperature Conditions A-2

				#region Temperature Conditions B-1

				{

					{ 27f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 11.3f, 10.7f, 10.4f, 9.1f, 4.8f },
					{ 19f, 9.2f, 8.8f, 8.4f, 7.5f, 4.5f },
					{ 22f, 7.3f, 7f, 6.7f, 5.9f, 3.4f },

				},

				#endregion Temperature Conditions B-1

				#region Temperature Conditions B-2

				{

					{ 29f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 12.1f, 11.5f, 10.9f, 9.3f, 4.8f },
					{ 19f, 10.6f, 10.1f, 9.8f, 8.7f, 5.2f },
					{ 22f, 8.7f, 8.3f, 8f, 7.1f, 4.2f },

				},

				#endregion Temperature Conditions B-2

				#region Temperature Conditions C- 1

				{

					{ 32f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 12.3f, 11.7f, 11.1f, 9.4f, 4.9f },
					{ 19f, 10.8f, 10.3f, 9.9f, 8.9f, 5.2f },
					{ 22f, 8.8f, 8.5f, 8.2f, 7.2f, 4.2f },

				},

				#endregion Temperature Conditions C- 1
			};
		}

		#endregion Constructors
	}
}
