/*
 * Builds a fixed numeric lookup grid as a 5×4×6 nullable float array and stores it, with a note on
 * its source, in members inherited from TableBase. Each of the five blocks holds a block key and
 * five column keys in its first row. It then holds three rows, each a row key followed by five
 * values. The class has no other logic, so all of its behaviour is the data set up in the
 * constructor.
 */
namespace Vrf.Core.DataTables {
	internal class SensibleHeatCapacityU_125PE1E5_8xS_36PT1E5x4 : TableBase {
		public SensibleHeatCapacityU_125PE1E5_8xS_36PT1E5x4() {
			// Records the document the numbers were copied from, kept next to the grid rather than
			// inside it.
			Comment = "FROM FILE SM830211-05_captables.pdf";
			
			// Layout per block b: [b,0,0] is the block key (23, 25, 27, 29 or 32), [b,0,1..5] are
			// the column keys 25, 30, 35, 40 and 46, and [b,1..3,0] are the row keys 16, 19 and
			// 22. Every other cell is a value. Example: block key 23, row key 19, column key 35 is
			// cell [0,2,3], which holds 7.7. Every cell is filled, so no entry is null, and each
			// set of keys rises in order.
			float? [ , , ] temp = new float?[5,4,6] {
			                                        		{
			                                        			{23,25,30,35,40,46},
			                                        			{16.0f,10.7f,10.7f,10.4f,10.2f,8.3f},
			                                        			{19.0f,7.9f,7.9f,7.7f,7.3f,6.1f},
			                                        			{22.0f,5.0f,5.0f,4.8f,4.5f,3.3f}
			                                        		},
			                                        		{
			                                        			{25,25,30,35,40,46},
			                                        			{16.0f,13.0f,13.1f,12.7f,11.8f,8.6f},
			                                        			{19.0f,10.0f,10.1f,9.7f,9.5f,8.1f},
			                                        			{22.0f,7.1f,7.2f,6.9f,6.6f,5.3f}
			                                        		},
			                                        		{
			                                        			{27,25,30,35,40,46},
			                                        			{16.0f,13.6f,13.6f,13.1f,12.2f,8.9f},
			                                        			{19.0f,12.3f,12.4f,12.0f,11.7f,9.5f},
			                                        			{22.0f,9.4f,9.5f,9.1f,8.9f,7.4f}
			                                        		},
			                                        		{
			                                        			{29,25,30,35,40,46},
			                                        			{16.0f,13.8f,13.8f,13.3f,12.4f,9.0f},
			                                        			{19.0f,14.5f,14.5f,14.1f,13.2f,9.7f},
			                                        			{22.0f,11.6f,11.7f,11.3f,11.1f,9.4f}
			                                        		},
			                                        		{
			                                        			{32,25,30,35,40,46},
			                                        			{16.0f,14.0f,14.0f,13.5f,12.6f,9.2f},
			                                        			{19.0f,14.6f,14.6f,14.3f,13.4f,9.8f},
			                                        			{22.0f,11.7f,11.8f,11.5f,11.2f,9.5f}
			                                        		}
			                                        	};
			// Assigns the finished grid to the inherited Data member, the only place this table is
			// kept once the constructor ends.
			Data = temp;
		}
	}
}
