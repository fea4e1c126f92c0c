/*
 * Subclass of TableBase whose constructor only sets the inherited Comment and Data members to a
 * fixed grid of sensible heat capacity values.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_71PE1E5_8xS_36PK1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_71PE1E5_8xS_36PK1E5x2():base()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each block's first row holds its lead value (23 to 32), then 25 to 46; the three
            // rows below it start with 16, 19 or 22. Example: Data[1,2,3] is 5.4 (block 25, row
            // 19, column 35).
            Data = new float?[5,4,6]{
					{
						{23f,25f,30f,35f,40f,46f},
						{16f,6.4f,6.3f,6.1f,6.0f,5.5f},
						{19f,4.8f,4.7f,4.5f,4.4f,4.0f},
						{22f,3.2f,3.1f,2.9f,2.7f,2.4f}
					},{
						{25f,25f,30f,35f,40f,46f},
						{16f,7.3f,7.2f,7.1f,6.9f,6.3f},
						{19f,5.7f,5.6f,5.4f,5.3f,4.9f},
						{22f,4.1f,4.0f,3.8f,3.6f,3.3f}
					},{
						{27f,25f,30f,35f,40f,46f},
						{16f,8.1f,7.9f,7.6f,7.2f,6.3f},
						{19f,6.6f,6.6f,6.4f,6.2f,5.9f},
						{22f,5.0f,4.9f,4.7f,4.5f,4.2f}
					},{
						{29f,25f,30f,35f,40f,46f},
						{16f,8.1f,7.9f,7.6f,7.2f,6.3f},
						{19f,7.6f,7.5f,7.3f,7.1f,6.6f},
						{22f,6.0f,5.8f,5.6f,5.4f,5.1f}
					},{
						{32f,25f,30f,35f,40f,46f},
						{16f,8.1f,7.9f,7.6f,7.2f,6.3f},
						{19f,7.6f,7.5f,7.3f,7.1f,6.6f},
						{22f,6.0f,5.8f,5.6f,5.4f,5.1f}
					}
            };
        }
    }
}
