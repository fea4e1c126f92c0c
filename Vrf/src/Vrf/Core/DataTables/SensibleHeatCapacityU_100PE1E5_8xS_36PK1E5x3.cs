/*
 * Builds one fixed three-dimensional grid of nullable floats and passes it, with a source note, to
 * the Comment and Data members inherited from TableBase. The grid has five blocks of four rows by
 * six columns. In each block, the first row starts with a block key and then lists the column keys
 * 25 to 46. Each later row starts with a row key of 16, 19 or 22 and then gives five values.
 */
using Talvato.CalculationObjects;

namespace Vrf.Core.DataTables
{
internal class SensibleHeatCapacityU_100PE1E5_8xS_36PK1E5x3 : TableBase
{
	public SensibleHeatCapacityU_100PE1E5_8xS_36PK1E5x3()
	{
		Comment = "FROM FILE SM830211-05_captables.pdf";
		// Indexing is [block, row, column]. For example, t[2, 2, 3] is in the block keyed 27, the
		// row keyed 19 and the column keyed 35, which gives 10.4.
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
				9.3f,
				9.3f,
				9,
				8.9f,
				7.4f,
			}, /* srh */
			{
				19,
				6.9f,
				6.9f,
				6.8f,
				6.5f,
				5.2f,
			}, /* one */
			{
				22,
				4.6f,
				4.6f,
				4.5f,
				4.1f,
				3.1f,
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
				11.2f,
				11.2f,
				10.8f,
				10.5f,
				7.7f,
			}, /* srh */
			{
				19,
				8.8f,
				8.8f,
				8.5f,
				8.2f,
				7,
			}, /* one */
			{
				22,
				6.3f,
				6.3f,
				6.2f,
				5.8f,
				4.7f,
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
				10.6f,
				10.6f,
				10.4f,
				10.1f,
				8.5f,
			}, /* one */
			{
				22,
				8.2f,
				8.2f,
				8,
				7.8f,
				6.4f,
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
				12.4f,
				12.4f,
				12.1f,
				11.8f,
				8.6f,
			}, /* one */
			{
				22,
				10,
				10,
				9.7f,
				9.5f,
				8.1f,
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
				12.6f,
				12.6f,
				12.3f,
				12,
				8.8f,
			}, /* one */
			{
				22,
				10.2f,
				10.2f,
				9.8f,
				9.7f,
				8.2f,
			}, /* srh2 */
		},
};
		// The grid is stored as a whole. None of its cells is null, even though the element type
		// allows null.
		Data = t;
	}
}
}
