/*
 * Fills a TableBase with one fixed grid of nullable floats plus a comment naming the spreadsheet
 * it came from, both set once in the constructor. The grid has a single outer slice. Within that
 * slice, the first row and first column carry lookup keys and the remaining cells carry values.
 */
namespace Vrf.Core.DataTables {
	internal class HydrokitHeatingPowerInputS125 : TableBase {
		public HydrokitHeatingPowerInputS125() : base() {
			Comment = "FROM FILE Hydrokit_Captable_single_v1_0.xls";
			// The first row holds 0.0, then column keys 25 to 45. Each later row starts with its
			// key (-20 to 18) followed by seven values, so row 7.5 under column 35 reads 3.58.
			// Many low-key rows level off at 4.26.
			Data = new float?[,,] 
				{
					{		// 0
                        { 0.0F, 25.0F, 30.0F, 33.0F, 35.0F, 38.0F, 40.0F, 45.0F,},
                        { -20.0F, 4.04F, 3.89F, 3.76F, 3.67F, 3.49F, 3.34F, 2.9F,},
                        { -15.0F, 4.14F, 4.08F, 3.93F, 3.82F, 3.62F, 3.46F, 3F,},
                        { -10.0F, 4.26F, 4.25F, 4.2F, 4.06F, 3.83F, 3.66F, 3.14F,},
                        { -5.0F, 4.26F, 4.26F, 4.26F, 4.23F, 4.03F, 3.83F, 3.25F,},
                        { -2.5F, 4.26F, 4.26F, 4.26F, 4.26F, 4.19F, 3.94F, 3.35F,},
                        { 0.0F, 4.26F, 4.26F, 4.26F, 4.26F, 4.26F, 4.11F, 3.34F,},
                        { 2.0F, 4.26F, 4.26F, 4.26F, 4.26F, 4.05F, 3.82F, 3.15F,},
                        { 5.0F, 4.26F, 4.26F, 4.26F, 4.02F, 3.58F, 3.38F, 2.83F,},
                        { 6.0F, 4.26F, 4.26F, 4.14F, 3.84F, 3.43F, 3.25F, 2.73F,},
                        { 7.5F, 4.26F, 4.26F, 3.85F, 3.58F, 3.2F, 3.04F, 2.58F,},
                        { 10.0F, 4.26F, 3.75F, 3.4F, 3.18F, 2.86F, 2.73F, 2.34F,},
                        { 15.0F, 3.28F, 2.86F, 2.62F, 2.46F, 2.23F, 2.15F, 1.89F,},
                        { 18.0F, 3.02F, 2.64F, 2.42F, 2.27F, 2.05F, 1.9F, 1.55F,}
                    },
				};
		}
	}
}
