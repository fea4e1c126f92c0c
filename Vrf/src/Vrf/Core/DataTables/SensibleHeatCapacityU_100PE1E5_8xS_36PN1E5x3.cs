/*
 * Builds one fixed grid of nullable floats with the same layout and keys as its sibling table, but
 * with its own values. The grid is passed, with a source note, to the Comment and Data members
 * inherited from TableBase. Column 0 of every row holds a key rather than a value: the first row
 * gives the block key and then the column keys, and the other rows give the row keys 16, 19 and
 * 22.
 */
using Talvato.CalculationObjects;

namespace Vrf.Core.DataTables
{
internal class SensibleHeatCapacityU_100PE1E5_8xS_36PN1E5x3 : TableBase
{
	public SensibleHeatCapacityU_100PE1E5_8xS_36PN1E5x3()
	{
		Comment = "FROM FILE SM830211-05_captables.pdf";
		// Indexing is [block, row, column]. For example, t[1, 3, 5] is in the block keyed 25, the
		// row keyed 22 and the column keyed 46, which gives 4.9.
		float?[, ,] t = new float?[,,]{
{
			{
				23,
				25,
				30,
				35,
				40,
				46,
			}, /* tcdb */
			{
				16,
				10.2f,
				10.2f,
				9.9f,
				9.8f,
				7.4f,
			}, /* srh */
			{
				19,
				7.4f,
				7.4f,
				7.1f,
				6.9f,
				5.7f,
			}, /* one */
			{
				22,
				4.4f,
				4.4f,
				4.3f,
				3.9f,
				2.9f,
			}, /* srh2 */
		},
		{
			{
				25,
				25,
				30,
				35,
				40,
				46,
			}, /* tcdb */
			{
				16,
				11.8f,
				11.8f,
				11.3f,
				10.5f,
				7.7f,
			}, /* srh */
			{
				19,
				9.5f,
				9.5f,
				9.2f,
				9,
				7.7f,
			}, /* one */
			{
				22,
				6.6f,
				6.6f,
				6.3f,
				6.1f,
				4.9f,
			}, /* srh2 */
		},
		{
			{
				27,
				25,
				30,
				35,
				40,
				46,
			}, /* tcdb */
			{
				16,
				12.2f,
				12.2f,
				11.7f,
				10.9f,
				8,
			}, /* srh */
			{
				19,
				11.7f,
				11.7f,
				11.5f,
				11.3f,
				8.5f,
			}, /* one */
			{
				22,
				8.9f,
				8.9f,
				8.6f,
				8.4f,
				7,
			}, /* srh2 */
		},
		{
			{
				29,
				25,
				30,
				35,
				40,
				46,
			}, /* tcdb */
			{
				16,
				12.4f,
				12.4f,
				11.9f,
				11,
				8.1f,
			}, /* srh */
			{
				19,
				13.2f,
				13.2f,
				12.7f,
				11.8f,
				8.6f,
			}, /* one */
			{
				22,
				11.1f,
				11.1f,
				10.7f,
				10.6f,
				9.1f,
			}, /* srh2 */
		},
		{
			{
				32,
				25,
				30,
				35,
				40,
				46,
			}, /* tcdb */
			{
				16,
				12.5f,
				12.5f,
				12.1f,
				11.2f,
				8.2f,
			}, /* srh */
			{
				19,
				13.4f,
				13.4f,
				12.9f,
				12,
				8.8f,
			}, /* one */
			{
				22,
				11.3f,
				11.3f,
				10.9f,
				10.8f,
				9.2f,
			}, /* srh2 */
		},
};
		// In every row, the values under columns 25 and 30 are equal. No cell is left null.
		Data = t;
	}
}
}
