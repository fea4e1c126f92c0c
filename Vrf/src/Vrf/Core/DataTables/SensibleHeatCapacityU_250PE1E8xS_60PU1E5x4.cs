/*
 * Fills the inherited Comment and Data members with a second fixed table, laid out exactly like
 * its sibling with the same block, row and column keys. Only the value cells differ, so a lookup
 * into either table uses the same indices.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
	internal class SensibleHeatCapacityU_250PE1E8xS_60PU1E5x4 : TableBase
	{
		public SensibleHeatCapacityU_250PE1E8xS_60PU1E5x4()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Each block's row 0 is its key followed by the column keys. Each later row is a row
			// key and then one value per column. For example, block 27, row 22, column 40 is read
			// as index [2,3,4] and gives 8.5.
			Data = new float?[,,]

			{
				{
					{
						23, 25, 30, 35, 40, 46
					}, {
						16.0f, 10.2f, 10.3f,
						10.0f, 9.7f, 8.3f
					}, {
						19.0f, 7.7f, 7.7f, 7.4f,
						7.1f, 5.9f
					}, {
						22.0f, 5.0f, 5.0f, 4.8f,
						4.5f, 3.3f
					}
				}, {
					{
						25f, 25, 30, 35, 40, 46
					}, {
						16.0f, 12.3f, 12.3f,
						12.0f, 11.8f, 8.6f
					}, {
						19.0f, 9.7f, 9.7f, 9.3f,
						9.0f, 7.7f
					}, {
						22.0f, 7.0f, 6.9f, 6.8f,
						6.5f, 5.1f
					}
				}, {
					{
						27f, 25, 30, 35, 40, 46
					}, {
						16.0f, 13.6f, 13.6f,
						13.1f, 12.2f, 8.9f
					}, {
						19.0f, 11.7f, 11.7f,
						11.4f, 11.2f, 9.5f
					}, {
						22.0f, 9.1f, 9.1f, 8.8f,
						8.5f, 7.1f
					}
				}, {
					{
						29f, 25, 30, 35, 40, 46
					}, {
						16.0f, 13.8f, 13.8f,
						13.3f, 12.4f, 9.0f
					}, {
						19.0f, 13.6f, 13.8f,
						13.3f, 13.1f, 9.7f
					}, {
						22.0f, 11.0f, 11.1f,
						10.7f, 10.5f, 8.9f
					}
				}, {
					{
						32f, 25, 30, 35, 40, 46
					}, {
						16.0f, 14.0f, 14.0f,
						13.5f, 12.6f, 9.2f
					}, {
						19.0f, 13.8f, 13.9f,
						13.5f, 13.3f, 9.8f
					}, {
						22.0f, 11.1f, 11.2f,
						10.9f, 10.6f, 8.9f
					}
				}
			};
		}
	}
}
