/*
 * Builds a fixed lookup table in its constructor by filling the inherited Comment and Data
 * members. Data takes a nested layout in which each block's and each row's first cell is a key
 * rather than a value.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
	internal class SensibleHeatCapacityU_250PE1E8xS_60PT2E5x4 : TableBase
	{
		public SensibleHeatCapacityU_250PE1E8xS_60PT2E5x4()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Dimensions are 5 blocks × 4 rows × 6 cells. In each block, row 0 holds the block key
			// (23, 25, 27, 29, 32) and then the column keys 25–46, and rows 1–3 hold a row key
			// (16, 19, 22) and then five values. For example, block 25, row 19, column 35 gives
			// 9.0.
			Data = new float?[,,]

			{
				{
					{
						23, 25, 30, 35, 40, 46
					}, {
						16.0f, 9.9f, 9.9f, 9.5f,
						9.4f, 7.8f
					}, {
						19.0f, 7.5f, 7.5f, 7.3f,
						6.9f, 5.5f
					}, {
						22.0f, 5.2f, 5.1f, 5.0f,
						4.6f, 3.4f
					}
				}, {
					{
						25f, 25, 30, 35, 40, 46
					}, {
						16.0f, 11.8f, 11.8f,
						11.4f, 11.2f, 8.6f
					}, {
						19.0f, 9.3f, 9.4f, 9.0f,
						8.7f, 7.3f
					}, {
						22.0f, 6.9f, 7.0f, 6.7f,
						6.4f, 5.0f
					}
				}, {
					{
						27f, 25, 30, 35, 40, 46
					}, {
						16.0f, 13.6f, 13.6f,
						13.1f, 12.2f, 8.9f
					}, {
						19.0f, 11.2f, 11.2f,
						10.8f, 10.5f, 9.0f
					}, {
						22.0f, 8.9f, 8.8f, 8.4f,
						8.2f, 6.6f
					}
				}, {
					{
						29f, 25, 30, 35, 40, 46
					}, {
						16.0f, 13.8f, 13.8f,
						13.3f, 12.4f, 9.0f
					}, {
						19.0f, 13.0f, 13.1f,
						12.6f, 12.4f, 9.7f
					}, {
						22.0f, 10.6f, 10.5f,
						10.3f, 10.1f, 8.4f
					}
				}, {
					{
						32f, 25, 30, 35, 40, 46
					}, {
						16.0f, 14.0f, 14.0f,
						13.5f, 12.6f, 9.2f
					}, {
						19.0f, 13.1f, 13.2f,
						12.8f, 12.6f, 9.8f
					}, {
						22.0f, 10.7f, 10.7f,
						10.4f, 10.2f, 8.5f
					}
				}
			};
		}
	}
}
