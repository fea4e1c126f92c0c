/*
 * Supplies a TableBase with a single-slice grid of nullable floats and a source comment, assigned
 * once when the object is built. The grid shares its row and column keys with the S125 grid. The
 * first row lists the column keys, and each later row begins with its own key.
 */
namespace Vrf.Core.DataTables {
	internal class HydrokitHeatingPowerInputS80 : TableBase {
		public HydrokitHeatingPowerInputS80() : base() {
			Comment = "FROM FILE Hydrokit_Captable_single_v1_0.xls";
			// Row 7.5 under column 35 reads 2.29, and the plateau value is 2.73. Each cell is
			// roughly 0.64 times its S125 counterpart, for example 1.86 against 2.9 at row -20,
			// column 45.
			Data = new float?[,,] 
				{
					{		// 0
                        { 0.0F, 25.0F, 30.0F, 33.0F, 35.0F, 38.0F, 40.0F, 45.0F,},
                        { -20.0F, 2.58F, 2.49F, 2.41F, 2.35F, 2.23F, 2.14F, 1.86F,},
                        { -15.0F, 2.65F, 2.61F, 2.52F, 2.44F, 2.32F, 2.22F, 1.92F,},
                        { -10.0F, 2.73F, 2.72F, 2.69F, 2.6F, 2.45F, 2.34F, 2.01F,},
                        { -5.0F, 2.73F, 2.73F, 2.73F, 2.71F, 2.58F, 2.45F, 2.08F,},
                        { -2.5F, 2.73F, 2.73F, 2.73F, 2.73F, 2.68F, 2.52F, 2.14F,},
                        { 0.0F, 2.73F, 2.73F, 2.73F, 2.73F, 2.73F, 2.63F, 2.14F,},
                        { 2.0F, 2.73F, 2.73F, 2.73F, 2.73F, 2.59F, 2.44F, 2.02F,},
                        { 5.0F, 2.73F, 2.73F, 2.73F, 2.57F, 2.29F, 2.16F, 1.81F,},
                        { 6.0F, 2.73F, 2.73F, 2.65F, 2.46F, 2.19F, 2.08F, 1.75F,},
                        { 7.5F, 2.73F, 2.73F, 2.46F, 2.29F, 2.05F, 1.95F, 1.65F,},
                        { 10.0F, 2.73F, 2.4F, 2.18F, 2.03F, 1.83F, 1.75F, 1.5F,},
                        { 15.0F, 2.1F, 1.83F, 1.68F, 1.57F, 1.43F, 1.38F, 1.21F,},
                        { 18.0F, 1.93F, 1.69F, 1.55F, 1.45F, 1.31F, 1.22F, 0.99F,}
                    },
				};
		}
	}
}
