/*
 * Uses the same slab, row and column keys as its neighbouring table but different values. The
 * constructor sets the Comment text and then stores the grid in TableBase's Data.
 */
namespace Vrf.Core.DataTables {
	internal class SensibleHeatCapacityU_100PEY1E5_8xS_100PU1E5 : TableBase {
		public SensibleHeatCapacityU_100PEY1E5_8xS_100PU1E5() {
			Comment = @"FROM FILE SM830211-05_captables.pdf";
			// Integer literals such as 16 widen to float?, and no cell in this grid is null. Slab
			// 27, row 19, column 35 reads 9.2 here, and in every slab the column 43 values are
			// lower than the column 40 values.
			float?[,,] dataInput = new float?[,,] {
				{
					{ 23f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 8.8f, 8.4f, 8.2f, 7.2f, 4.4f },
					{ 19, 6.7f, 6.3f, 6, 5.3f, 3 },
					{ 22, 4.4f, 4.2f, 4, 3.4f, 1.8f },
				},
				{
					{ 25f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 10.7f, 10.2f, 9.8f, 8.7f, 4.6f },
					{ 19, 8.3f, 7.9f, 7.5f, 6.8f, 4 },
					{ 22, 6.1f, 5.7f, 5.6f, 4.8f, 2.7f },
				},
				{
					{ 27f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 11.9f, 11.3f, 10.8f, 9.1f, 4.8f },
					{ 19, 10.1f, 9.6f, 9.2f, 8.4f, 5.1f },
					{ 22, 7.8f, 7.5f, 7.2f, 6.3f, 3.8f },
				},
				{
					{ 29f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 12.1f, 11.5f, 10.9f, 9.3f, 4.8f },
					{ 19, 11.9f, 11.3f, 10.9f, 9.8f, 5.2f },
					{ 22, 9.5f, 9.1f, 8.8f, 7.8f, 4.8f },
				},
				{
					{ 32f, 25f, 30f, 35f, 40f, 43f },
					{ 16, 12.3f, 11.7f, 11.1f, 9.4f, 4.9f },
					{ 19, 12.1f, 11.5f, 11f, 10f, 5.2f },
					{ 22, 9.6f, 9.2f, 8.9f, 7.9f, 4.8f },
				},
			};
			Data = dataInput;
		}
	}
}
