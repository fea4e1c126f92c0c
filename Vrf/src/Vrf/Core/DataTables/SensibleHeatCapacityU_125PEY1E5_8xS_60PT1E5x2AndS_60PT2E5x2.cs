/*
 * Two lookup tables share one shape, and each is built entirely in its constructor by setting the
 * Comment and Data members inherited from TableBase. Data is a 5×4×6 array of nullable floats, and
 * TableBase decides how it is read. Both tables use the same key cells and differ only in the
 * remaining values.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PEY1E5_8xS_60PT1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_125PEY1E5_8xS_60PT1E5x2()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each of the five blocks starts with a row whose first cell changes from block to
            // block (23 to 32) and whose other cells repeat 25, 30, 35, 40, 43. The three rows
            // below it start with 16, 19 or 22. No cell is null.
            Data = new float?[,,]{
				{
				{23f,25f,30f,35f,40f,43f,},
				{16f,9.6f,9.3f,9f,7.7f,4.8f,},
				{19f,7.2f,7.1f,6.9f,5.7f,3.4f,},
				{22f,5f,4.8f,4.7f,3.7f,2.1f,},
				},
				{
				{25f,25f,30f,35f,40f,43f,},
				{16f,11.4f,11.1f,10.8f,9.3f,5.4f,},
				{19f,8.9f,8.8f,8.6f,7.2f,4.5f,},
				{22f,6.7f,6.6f,6.3f,5.2f,3f,},
				},
				{
				{27f,25f,30f,35f,40f,43f,},
				{16f,13.2f,12.9f,12.6f,10.2f,5.6f,},
				{19f,10.7f,10.5f,10.3f,8.7f,5.6f,},
				{22f,8.6f,8.3f,8f,6.7f,4.1f,},
				},
				{
				{29f,25f,30f,35f,40f,43f,},
				{16f,13.6f,13.2f,12.8f,10.3f,5.7f,},
				{19f,12.5f,12.2f,11.9f,10.2f,6.1f,},
				{22f,10.2f,9.9f,9.7f,8.2f,5.1f,},
				},
				{
				{32f,25f,30f,35f,40f,43f,},
				{16f,13.8f,13.4f,13f,10.5f,5.8f,},
				{19f,12.6f,12.4f,12.1f,10.3f,6.1f,},
				{22f,10.4f,10f,9.9f,8.4f,5.2f,},
				},
			};
        }
    }

    internal class SensibleHeatCapacityU_125PEY1E5_8xS_60PT2E5x2 : TableBase
    {
        public SensibleHeatCapacityU_125PEY1E5_8xS_60PT2E5x2()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // This uses the same layout and keys as the first table, so a given index picks the
            // same keys in both.
            Data = new float?[,,]{
				{
				{23f,25f,30f,35f,40f,43f,},
				{16f,9.7f,9.5f,9.2f,7.8f,6.8f,},
				{19f,7.4f,7.2f,7f,5.8f,4.8f,},
				{22f,5.1f,4.9f,4.8f,3.8f,2.9f,},
				},
				{
				{25f,25f,30f,35f,40f,43f,},
				{16f,11.6f,11.3f,11f,9.4f,7.4f,},
				{19f,9.1f,9f,8.8f,7.3f,6.3f,},
				{22f,6.8f,6.7f,6.4f,5.3f,4.3f,},
				},
				{
				{27f,25f,30f,35f,40f,43f,},
				{16f,13.4f,13f,12.6f,10.2f,7.7f,},
				{19f,10.9f,10.7f,10.5f,8.8f,7.8f,},
				{22f,8.7f,8.4f,8.2f,6.8f,5.7f,},
				},
				{
				{29f,25f,30f,35f,40f,43f,},
				{16f,13.6f,13.2f,12.8f,10.3f,7.8f,},
				{19f,12.7f,12.4f,12.2f,10.4f,8.3f,},
				{22f,10.4f,10.1f,9.9f,8.4f,7.2f,},
				},
				{
				{32f,25f,30f,35f,40f,43f,},
				{16f,13.8f,13.4f,13f,10.5f,7.9f,},
				{19f,12.9f,12.6f,12.3f,10.5f,8.5f,},
				{22f,10.6f,10.2f,10f,8.5f,7.4f,},
				},
			};
        }
    }
}
