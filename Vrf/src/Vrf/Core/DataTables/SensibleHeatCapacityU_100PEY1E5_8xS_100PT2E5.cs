/*
 * Builds a fixed lookup grid of nullable floats, five slabs of four rows by six columns, and
 * passes it to TableBase through Data. The constructor sets the Comment text first, and the class
 * has no other logic.
 */
namespace Vrf.Core.DataTables {
	internal class SensibleHeatCapacityU_100PEY1E5_8xS_100PT2E5 : TableBase {
		public SensibleHeatCapacityU_100PEY1E5_8xS_100PT2E5() {
			Comment = @"FROM FILE SM830211-05_captables.pdf";
			// In each slab, the first row holds the slab key and then five column keys, and each
			// later row holds a row key and then five values. For example, slab 27, row 19, column
			// 35 gives 8.6.
			float?[,,] dataInput = new float?[,,] {
				{
					{ 23f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 8.3f, 7.9f, 7.6f, 6.7f, 5.6f },
					{ 19, 6.2f, 5.9f, 5.7f, 5, 4 },
					{ 22, 4.1f, 4, 3.8f, 3.2f, 2.3f },
				},
				{
					{ 25f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 9.9f, 9.5f, 9, 8.2f, 6 },
					{ 19, 7.8f, 7.4f, 7.2f, 6.3f, 5.2f },
					{ 22, 5.7f, 5.4f, 5.2f, 4.5f, 3.5f },
				},
				{
					{ 27f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 11.3f, 10.7f, 10.2f, 8.6f, 6.3f },
					{ 19, 9.4f, 9, 8.6f, 7.7f, 6.5f },
					{ 22, 7.4f, 7.1f, 6.7f, 5.9f, 4.8f },
				},
				{
					{ 29f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 11.5f, 10.9f, 10.3f, 8.8f, 6.4f },
					{ 19, 11f, 10.5f, 10.1f, 9.1f, 6.7f },
					{ 22, 8.9f, 8.5f, 8.2f, 7.3f, 6 },
				},
				{
					{ 32f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 11.7f, 11.1f, 10.5f, 8.9f, 6.4f },
					{ 19, 11.2f, 10.7f, 10.2f, 9.3f, 6.8f },
					{ 22, 9f, 8.6f, 8.3f, 7.4f, 6.1f },
				},
			};
			Data = dataInput;
		}
	}
}
