/*
 * Builds a second fixed 5×4×6 nullable float grid with the same block, column and row keys as the
 * grid above, and stores it with a source note in the inherited TableBase members. Only the value
 * cells differ from that grid. Each value here is equal to or higher than the cell at the same
 * position there. The row-key-16 rows of the last three blocks match it exactly.
 */
namespace Vrf.Core.DataTables {
	internal class SensibleHeatCapacityU_125PE1E5_8xS_36PT2E5x4 : TableBase {
		public SensibleHeatCapacityU_125PE1E5_8xS_36PT2E5x4() {
			Comment = "FROM FILE SM830211-05_captables.pdf";
			
			// Same indexing as the other table: [b,0,0] is the block key, [b,0,1..5] are the
			// column keys and [b,1..3,0] are the row keys. Example: block key 32, row key 22,
			// column key 46 is cell [4,3,5], which holds 10.3, against 9.5 at that position in the
			// other grid. No cell is null.
			float? [ , , ] temp = new float?[5,4,6] {
			                                        		{
			                                        			{23,25,30,35,40,46},
			                                        			{16.0f,11.6f,11.6f,11.2f,11.0f,8.3f},
			                                        			{19.0f,8.5f,8.5f,8.3f,7.9f,6.6f},
			                                        			{22.0f,5.4f,5.4f,5.2f,4.8f,3.6f}
			                                        		},
			                                        		{
			                                        			{25,25,30,35,40,46},
			                                        			{16.0f,13.2f,13.2f,12.7f,11.8f,8.6f},
			                                        			{19.0f,10.8f,10.9f,10.5f,10.2f,8.8f},
			                                        			{22.0f,7.7f,7.7f,7.4f,7.1f,5.7f}
			                                        		},
			                                        		{
			                                        			{27,25,30,35,40,46},
			                                        			{16.0f,13.6f,13.6f,13.1f,12.2f,8.9f},
			                                        			{19.0f,13.3f,13.4f,12.9f,12.7f,9.5f},
			                                        			{22.0f,10.2f,10.3f,9.8f,9.6f,8.0f}
			                                        		},
			                                        		{
			                                        			{29,25,30,35,40,46},
			                                        			{16.0f,13.8f,13.8f,13.3f,12.4f,9.0f},
			                                        			{19.0f,14.8f,14.8f,14.2f,13.2f,9.7f},
			                                        			{22.0f,12.5f,12.6f,12.2f,12.0f,10.2f}
			                                        		},
			                                        		{
			                                        			{32,25,30,35,40,46},
			                                        			{16.0f,14.0f,14.0f,13.5f,12.6f,9.2f},
			                                        			{19.0f,15.0f,15.0f,14.4f,13.4f,9.8f},
			                                        			{22.0f,12.7f,12.8f,12.4f,12.1f,10.3f}
			                                        		}
			                                        	};
			// Hands the grid to the inherited Data member, and nothing else in this class keeps a
			// reference to it.
			Data = temp;
		}
	}
}
