
/*
 * Defines two TableBase subclasses whose constructors set Comment to a source note and Data to a
 * fixed 5×4×6 grid of nullable floats. The two grids have the same keys and layout, and only some
 * body values differ.
 */
namespace Vrf.Core.DataTables
{
	class SensibleHeatCapacityU_200PE1E8xS_100PF1E5x2 : TableBase
	{
		#region Constructor
		public SensibleHeatCapacityU_200PE1E8xS_100PF1E5x2()
			: base()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Each of the five slices begins with a row whose first cell is a slice key (23 to 32)
			// and whose other five cells are the column keys 25 to 46. The three rows after it
			// start with a row key of 16, 19 or 22, followed by five values. Every cell is filled.
			float?[, ,] data = new float?[,,] {
{ { 23f, 25f, 30f, 35f, 40f, 46f }, { 16f, 9.3f, 9.3f, 9.0f, 8.9f, 7.4f }, { 19f, 6.8f, 6.8f, 6.7f, 6.4f, 5.2f }, { 22f, 4.5f, 4.5f, 4.3f, 4.0f, 2.9f } } 
,{ { 25f, 25f, 30f, 35f, 40f, 46f }, { 16f, 11.2f, 11.2f, 10.8f, 10.5f, 7.7f }, { 19f, 8.6f, 8.6f, 8.3f, 8.2f, 6.9f }, { 22f, 6.2f, 6.2f, 6.0f, 5.7f, 4.6f } } 
,{ { 27f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.2f, 12.2f, 11.7f, 10.9f, 8.0f }, { 19f, 10.6f, 10.6f, 10.3f, 10.1f, 8.5f }, { 22f, 8.1f, 8.1f, 7.8f, 7.6f, 6.2f } } 
,{ { 29f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.4f, 12.4f, 11.9f, 11.0f, 8.1f }, { 19f, 12.4f, 12.4f, 12.1f, 11.8f, 8.6f }, { 22f, 10.0f, 10.0f, 9.7f, 9.4f, 8.1f } } 
,{ { 32f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.5f, 12.5f, 12.1f, 11.2f, 8.2f }, { 19f, 12.6f, 12.6f, 12.3f, 12.0f, 8.8f }, { 22f, 10.2f, 10.2f, 9.8f, 9.5f, 8.2f } } 
};			;
			this.Data = data;
		}
		#endregion Constructor
	}
	class SensibleHeatCapacityU_200PE1E8xS_100PK1E5Ax2 : TableBase
	{
		#region Constructor
		public SensibleHeatCapacityU_200PE1E8xS_100PK1E5Ax2()
			: base()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Same shape and keys as the grid above. For example, in the first slice the 16 row
			// holds 9.1 where the other grid holds 9.3.
			float?[, ,] data = new float?[,,] {
{ { 23f, 25f, 30f, 35f, 40f, 46f }, { 16f, 9.1f, 9.1f, 8.9f, 8.7f, 7.4f }, { 19f, 6.8f, 6.8f, 6.6f, 6.3f, 5.1f }, { 22f, 4.5f, 4.5f, 4.4f, 4.0f, 3.0f } } 
,{ { 25f, 25f, 30f, 35f, 40f, 46f }, { 16f, 11.0f, 11.0f, 10.6f, 10.4f, 7.7f }, { 19f, 8.5f, 8.5f, 8.2f, 8.1f, 6.8f }, { 22f, 6.2f, 6.2f, 6.0f, 5.7f, 4.6f } } 
,{ { 27f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.2f, 12.2f, 11.7f, 10.9f, 8.0f }, { 19f, 10.3f, 10.3f, 10.0f, 9.9f, 8.5f }, { 22f, 8.0f, 8.0f, 7.8f, 7.5f, 6.2f } } 
,{ { 29f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.4f, 12.4f, 11.9f, 11.0f, 8.1f }, { 19f, 12.2f, 12.2f, 11.8f, 11.7f, 8.6f }, { 22f, 9.8f, 9.8f, 9.5f, 9.2f, 7.9f } } 
,{ { 32f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.5f, 12.5f, 12.1f, 11.2f, 8.2f }, { 19f, 12.3f, 12.3f, 12.0f, 11.9f, 8.8f }, { 22f, 9.9f, 9.9f, 9.7f, 9.4f, 8.0f } } 
};			;
			this.Data = data;
		}
		#endregion Constructor
	}
}
