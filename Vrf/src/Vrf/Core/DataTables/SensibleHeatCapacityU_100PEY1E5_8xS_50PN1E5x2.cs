/*
 * Builds a fixed three-dimensional table of nullable floats in the constructor, setting Comment
 * and Data on the TableBase base class; nothing is computed here, and every cell is filled with a
 * literal value.
 */
namespace Vrf.Core.DataTables
{
	internal class SensibleHeatCapacityU_100PEY1E5_8xS_50PN1E5x2 : TableBase
	{
		#region Constructors

		public SensibleHeatCapacityU_100PEY1E5_8xS_50PN1E5x2()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Shape is [5, 4, 6]: one slab per region. Row 0 of each slab starts with a value that
			// rises from 23 to 32 across the slabs, followed by column keys 25 to 43. Rows 1 to 3
			// start with row keys 16, 19 and 22, followed by five values, so Data[0, 1, 1] is 8.7
			// under column key 25 and row key 16.
			Data = new float? [5, 4, 6] {
				#region Temperature Conditions A-1

				{

					{ 23f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 8.7f, 8.4f, 8f, 7.1f, 4.3f },
					{ 19f, 6.5f, 6.2f, 5.9f, 5.2f, 3f },
					{ 22f, 4.4f, 4.2f, 3.9f, 3.3f, 1.7f },

				},

				#endregion Temperature Conditions A-1

				#region Temperature Conditions A-2

				{

					{ 25f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 10.6f, 10.1f, 9.6f, 8.6f, 4.6f },
					{ 19f, 8.2f, 7.8f, 7.4f, 6.7f, 4f },
					{ 22f, 5.9f, 5.6f, 5.5f, 4.7f, 2.7f },

				},

				#endregion Temperature Conditions A-2

				#region Temperature Conditions B-1

				{

					{ 27f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 11.9f, 11.3f, 10.8f, 9.1f, 4.8f },
					{ 19f, 10f, 9.5f, 9.1f, 8.2f, 5f },
					{ 22f, 7.7f, 7.3f, 7.1f, 6.2f, 3.7f },

				},

				#endregion Temperature Conditions B-1

				#region Temperature Conditions B-2

				{

					{ 29f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 12.1f, 11.5f, 10.9f, 9.3f, 4.8f },
					{ 19f, 11.6f, 11.1f, 10.8f, 9.7f, 5.2f },
					{ 22f, 9.4f, 9f, 8.7f, 7.7f, 4.6f },

				},

				#endregion Temperature Conditions B-2

				#region Temperature Conditions C- 1

				{

					{ 32f, 25f, 30f, 35f, 40f, 43f },
					{ 16f, 12.3f, 11.7f, 11.1f, 9.4f, 4.9f },
					{ 19f, 11.8f, 11.3f, 10.9f, 9.9f, 5.2f },
					{ 22f, 9.5f, 9.1f, 8.8f, 7.8f, 4.6f },

				},

				#endregion Temperature Conditions C- 1
			};
		}

		#endregion Constructors
	}
}
