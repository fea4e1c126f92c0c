/*
 * Same five-by-four-by-six grid shape and axis values as the table above but with different cells;
 * the constructor only fills the inherited Comment and Data.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_71PE1E5_8xS_36PN1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_71PE1E5_8xS_36PN1E5x2() : base()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Blocks 29 and 32 hold identical values, as do the rows starting with 16 in blocks 25
            // through 32. Example: Data[2,2,1] is 7.3 (block 27, row 19, column 25).
            Data = new float?[5, 4, 6]{
					{
						{23f,25f,30f,35f,40f,46f},
						{16f,7.0f,6.9f,6.7f,6.5f,6.2f},
						{19f,5.0f,4.9f,4.7f,4.6f,4.2f},
						{22f,2.9f,2.8f,2.7f,2.6f,2.3f}
					},{
						{25f,25f,30f,35f,40f,46f},
						{16f,8.1f,7.9f,7.6f,7.2f,6.3f},
						{19f,6.1f,6.0f,6.0f,5.7f,5.5f},
						{22f,4.2f,4.1f,3.9f,3.7f,3.4f}
					},{
						{27f,25f,30f,35f,40f,46f},
						{16f,8.1f,7.9f,7.6f,7.2f,6.3f},
						{19f,7.3f,7.3f,7.1f,6.8f,6.6f},
						{22f,5.3f,5.2f,5.0f,4.9f,4.6f}
					},{
						{29f,25f,30f,35f,40f,46f},
						{16f,8.1f,7.9f,7.6f,7.2f,6.3f},
						{19f,8.5f,8.3f,8.0f,7.5f,6.6f},
						{22f,6.5f,6.4f,6.3f,6.1f,5.8f}
					},{
						{32f,25f,30f,35f,40f,46f},
						{16f,8.1f,7.9f,7.6f,7.2f,6.3f},
						{19f,8.5f,8.3f,8.0f,7.5f,6.6f},
						{22f,6.5f,6.4f,6.3f,6.1f,5.8f}
					}
            };
        }
    }
}
