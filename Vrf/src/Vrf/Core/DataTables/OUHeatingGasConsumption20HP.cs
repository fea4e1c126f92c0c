/*
 * Builds a fixed three-dimensional lookup grid of nullable floats and hands it to the TableBase
 * base class through its Data property, with Comment naming the spreadsheet the figures came from.
 * The only logic is in the constructor, which fills all 594 cells of a 9 by 11 by 6 array. Each of
 * the nine slices has the same layout: row 0 holds the slice key in column 0 and five column keys
 * in columns 1 to 5, and rows 1 to 10 each hold a row key in column 0 and five values. Data is
 * assigned once, after every cell is written.
 */
#pragma warning disable 1591
using System;

namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Holds table contents only. Everything it adds to TableBase is set in the constructor, so an
	/// instance is fully populated as soon as it is built and is not changed afterwards by code in
	/// this class.
	/// </summary>
	internal class OUHeatingGasConsumption20HP : TableBase
	{
		/// <summary>
		/// Fills one slice at a time in a fixed order: header row, then the ten data rows. Every
		/// index written stays inside the declared bounds of 9, 11 and 6, so any change to the
		/// number of rows, columns or slices must change the array size to match. Otherwise an
		/// IndexOutOfRangeException is raised here, or the new cells stay null.
		/// </summary>
		public OUHeatingGasConsumption20HP()
		{
			// Verbatim string, so the text is stored exactly as written. It records where the
			// numbers were taken from and has no effect on the grid.
			this.Comment = @"FROM FILE GHP Capacity ratio of outdoor unit(20120419).xls";
			// The dimensions are slice, row and column. Rows and columns each include one header
			// position, so every slice carries a 10 by 5 block of values. Elements of a new
			// Single? array start out null. In this constructor every cell is then assigned, so
			// none stays null.
			Single?[,,] data = new Single?[9,11,6];
			
			// Cell [slice,0,0] holds the slice key, which starts at 50 here and grows by 10 per
			// slice up to 130 in slice 8. Cells [slice,0,1] to [slice,0,5] hold the column keys
			// 16, 18, 20, 22 and 24. These are repeated identically in every slice, so a column
			// index means the same key in each slice.
			data[0,0,0] = (Single?)50f;
			data[0,0,1] = (Single?)16f;
			data[0,0,2] = (Single?)18f;
			data[0,0,3] = (Single?)20f;
			data[0,0,4] = (Single?)22f;
			data[0,0,5] = (Single?)24f;
			// The first data row. Column 0 holds the row key, here -7.6, and columns 1 to 5 hold
			// the values for the five column keys. The ten row keys run upward from -7.6 to 11.8
			// in every slice, with uneven gaps: -7.6 to -5.6 is 2.0, but -3.7 to -0.7 is 3.0. A
			// row index therefore cannot be worked out from a fixed step.
			data[0,1,0] = (Single?)-7.6f;
			data[0,1,1] = (Single?)88.5f;
			data[0,1,2] = (Single?)87f;
			data[0,1,3] = (Single?)86.7f;
			data[0,1,4] = (Single?)84.3f;
			data[0,1,5] = (Single?)81.6f;
			// Rows 2 and 3 repeat row 1's values exactly, under the keys -5.6 and -3.7. This gives
			// a flat stretch across the three lowest row keys. The same repetition occurs in every
			// slice.
			data[0,2,0] = (Single?)-5.6f;
			data[0,2,1] = (Single?)88.5f;
			data[0,2,2] = (Single?)87f;
			data[0,2,3] = (Single?)86.7f;
			data[0,2,4] = (Single?)84.3f;
			data[0,2,5] = (Single?)81.6f;
			data[0,3,0] = (Single?)-3.7f;
			data[0,3,1] = (Single?)88.5f;
			data[0,3,2] = (Single?)87f;
			data[0,3,3] = (Single?)86.7f;
			data[0,3,4] = (Single?)84.3f;
			data[0,3,5] = (Single?)81.6f;
			// From this row key on, the values in slice 0 fall as the row key rises: column 1 goes
			// 88.5, 69.2, 58.8, 51.9 and on down to 45.4 at 11.8. The fall flattens out over the
			// last few rows.
			data[0,4,0] = (Single?)-0.7f;
			data[0,4,1] = (Single?)69.2f;
			data[0,4,2] = (Single?)66.3f;
			data[0,4,3] = (Single?)65.2f;
			data[0,4,4] = (Single?)64.2f;
			data[0,4,5] = (Single?)63.3f;
			data[0,5,0] = (Single?)2.2f;
			data[0,5,1] = (Single?)58.8f;
			data[0,5,2] = (Single?)57.8f;
			data[0,5,3] = (Single?)56.7f;
			data[0,5,4] = (Single?)57.6f;
			data[0,5,5] = (Single?)57.1f;
			data[0,6,0] = (Single?)4.1f;
			data[0,6,1] = (Single?)51.9f;
			data[0,6,2] = (Single?)50.7f;
			data[0,6,3] = (Single?)50f;
			data[0,6,4] = (Single?)50.9f;
			data[0,6,5] = (Single?)51.8f;
			data[0,7,0] = (Single?)6f;
			data[0,7,1] = (Single?)46.9f;
			data[0,7,2] = (Single?)46.1f;
			data[0,7,3] = (Single?)45.2f;
			data[0,7,4] = (Single?)45.9f;
			data[0,7,5] = (Single?)45.5f;
			// The last four rows of each slice differ only slightly from one another. In column 1
			// of this slice they drop from 46.9 to 45.4 across the keys 6 to 11.8.
			data[0,8,0] = (Single?)7.9f;
			data[0,8,1] = (Single?)46.2f;
			data[0,8,2] = (Single?)45.5f;
			data[0,8,3] = (Single?)44.5f;
			data[0,8,4] = (Single?)45.2f;
			data[0,8,5] = (Single?)44.7f;
			data[0,9,0] = (Single?)9.8f;
			data[0,9,1] = (Single?)45.7f;
			data[0,9,2] = (Single?)45f;
			data[0,9,3] = (Single?)44.1f;
			data[0,9,4] = (Single?)44.8f;
			data[0,9,5] = (Single?)44.3f;
			data[0,10,0] = (Single?)11.8f;
			data[0,10,1] = (Single?)45.4f;
			data[0,10,2] = (Single?)44.7f;
			data[0,10,3] = (Single?)43.8f;
			data[0,10,4] = (Single?)44.5f;
			data[0,10,5] = (Single?)44.1f;
			
			// Second slice, key 60. Its header row and row keys match slice 0, and only the values
			// differ. As a worked lookup, the entry for slice key 60, row key 2.2 and column key
			// 16 is slice 1, row 5, column 1, which holds 69.5.
			data[1,0,0] = (Single?)60f;
			data[1,0,1] = (Single?)16f;
			data[1,0,2] = (Single?)18f;
			data[1,0,3] = (Single?)20f;
			data[1,0,4] = (Single?)22f;
			data[1,0,5] = (Single?)24f;
			// At the lowest row key, the values in slice 1 are higher than in slice 0 for each
			// column. For example, column 1 holds 106.4 here against 88.5 in slice 0.
			data[1,1,0] = (Single?)-7.6f;
			data[1,1,1] = (Single?)106.4f;
			data[1,1,2] = (Single?)104.4f;
			data[1,1,3] = (Single?)103.9f;
			data[1,1,4] = (Single?)101.1f;
			data[1,1,5] = (Single?)97.9f;
			data[1,2,0] = (Single?)-5.6f;
			data[1,2,1] = (Single?)106.4f;
			data[1,2,2] = (Single?)104.4f;
			data[1,2,3] = (Single?)103.9f;
			data[1,2,4] = (Single?)101.1f;
			data[1,2,5] = (Single?)97.9f;
			data[1,3,0] = (Single?)-3.7f;
			data[1,3,1] = (Single?)106.4f;
			data[1,3,2] = (Single?)104.4f;
			data[1,3,3] = (Single?)103.9f;
			data[1,3,4] = (Single?)101.1f;
			data[1,3,5] = (Single?)97.9f;
			data[1,4,0] = (Single?)-0.7f;
			data[1,4,1] = (Single?)82.3f;
			data[1,4,2] = (Single?)78.6f;
			data[1,4,3] = (Single?)77.3f;
			data[1,4,4] = (Single?)76.8f;
			data[1,4,5] = (Single?)75.6f;
			data[1,5,0] = (Single?)2.2f;
			data[1,5,1] = (Single?)69.5f;
			data[1,5,2] = (Single?)68.2f;
			data[1,5,3] = (Single?)67.2f;
			data[1,5,4] = (Single?)68.3f;
			data[1,5,5] = (Single?)67.8f;
			data[1,6,0] = (Single?)4.1f;
			data[1,6,1] = (Single?)61.7f;
			data[1,6,2] = (Single?)60.3f;
			data[1,6,3] = (Single?)59.4f;
			data[1,6,4] = (Single?)60.3f;
			data[1,6,5] = (Single?)61.5f;
			data[1,7,0] = (Single?)6f;
			data[1,7,1] = (Single?)55.6f;
			data[1,7,2] = (Single?)54.7f;
			data[1,7,3] = (Single?)53.6f;
			data[1,7,4] = (Single?)54.4f;
			data[1,7,5] = (Single?)53.9f;
			data[1,8,0] = (Single?)7.9f;
			data[1,8,1] = (Single?)54.8f;
			data[1,8,2] = (Single?)53.9f;
			data[1,8,3] = (Single?)52.7f;
			data[1,8,4] = (Single?)53.6f;
			data[1,8,5] = (Single?)53f;
			data[1,9,0] = (Single?)9.8f;
			data[1,9,1] = (Single?)54.2f;
			data[1,9,2] = (Single?)53.4f;
			data[1,9,3] = (Single?)52.2f;
			data[1,9,4] = (Single?)53.1f;
			data[1,9,5] = (Single?)52.6f;
			data[1,10,0] = (Single?)11.8f;
			data[1,10,1] = (Single?)53.8f;
			data[1,10,2] = (Single?)53f;
			data[1,10,3] = (Single?)51.9f;
			data[1,10,4] = (Single?)52.7f;
			data[1,10,5] = (Single?)52.2f;
			
			// Slice key 70. For the entry at row key -0.7 and column key 20, take slice 2, row 4,
			// column 3, which holds 91.8.
			data[2,0,0] = (Single?)70f;
			data[2,0,1] = (Single?)16f;
			data[2,0,2] = (Single?)18f;
			data[2,0,3] = (Single?)20f;
			data[2,0,4] = (Single?)22f;
			data[2,0,5] = (Single?)24f;
			data[2,1,0] = (Single?)-7.6f;
			data[2,1,1] = (Single?)124f;
			data[2,1,2] = (Single?)121.7f;
			data[2,1,3] = (Single?)121.2f;
			data[2,1,4] = (Single?)118.3f;
			data[2,1,5] = (Single?)114.3f;
			data[2,2,0] = (Single?)-5.6f;
			data[2,2,1] = (Single?)124f;
			data[2,2,2] = (Single?)121.7f;
			data[2,2,3] = (Single?)121.2f;
			data[2,2,4] = (Single?)118.3f;
			data[2,2,5] = (Single?)114.3f;
			data[2,3,0] = (Single?)-3.7f;
			data[2,3,1] = (Single?)124f;
			data[2,3,2] = (Single?)121.7f;
			data[2,3,3] = (Single?)121.2f;
			data[2,3,4] = (Single?)118.3f;
			data[2,3,5] = (Single?)114.3f;
			// Within this row the values do not fall steadily across the columns. 97.9 drops to
			// 90.2 by column 5, but in the next rows some later columns rise again. For example,
			// row 6 goes 73.2, 71.5, 70.5, 71.8, 73.0.
			data[2,4,0] = (Single?)-0.7f;
			data[2,4,1] = (Single?)97.9f;
			data[2,4,2] = (Single?)93.6f;
			data[2,4,3] = (Single?)91.8f;
			data[2,4,4] = (Single?)91.5f;
			data[2,4,5] = (Single?)90.2f;
			data[2,5,0] = (Single?)2.2f;
			data[2,5,1] = (Single?)82.9f;
			data[2,5,2] = (Single?)81.4f;
			data[2,5,3] = (Single?)79.9f;
			data[2,5,4] = (Single?)81.2f;
			data[2,5,5] = (Single?)80.5f;
			data[2,6,0] = (Single?)4.1f;
			data[2,6,1] = (Single?)73.2f;
			data[2,6,2] = (Single?)71.5f;
			data[2,6,3] = (Single?)70.5f;
			data[2,6,4] = (Single?)71.8f;
			data[2,6,5] = (Single?)73f;
			data[2,7,0] = (Single?)6f;
			data[2,7,1] = (Single?)66.1f;
			data[2,7,2] = (Single?)65f;
			data[2,7,3] = (Single?)63.7f;
			data[2,7,4] = (Single?)64.7f;
			data[2,7,5] = (Single?)64f;
			data[2,8,0] = (Single?)7.9f;
			data[2,8,1] = (Single?)65.1f;
			data[2,8,2] = (Single?)64f;
			data[2,8,3] = (Single?)62.6f;
			data[2,8,4] = (Single?)63.7f;
			data[2,8,5] = (Single?)63f;
			data[2,9,0] = (Single?)9.8f;
			data[2,9,1] = (Single?)64.4f;
			data[2,9,2] = (Single?)63.4f;
			data[2,9,3] = (Single?)62.1f;
			data[2,9,4] = (Single?)63.1f;
			data[2,9,5] = (Single?)62.4f;
			data[2,10,0] = (Single?)11.8f;
			data[2,10,1] = (Single?)64f;
			data[2,10,2] = (Single?)63f;
			data[2,10,3] = (Single?)61.7f;
			data[2,10,4] = (Single?)62.6f;
			data[2,10,5] = (Single?)62.1f;
			
			// Slice key 80. The layout is unchanged: header in row 0, and ten keyed data rows
			// whose first three repeat one another.
			data[3,0,0] = (Single?)80f;
			data[3,0,1] = (Single?)16f;
			data[3,0,2] = (Single?)18f;
			data[3,0,3] = (Single?)20f;
			data[3,0,4] = (Single?)22f;
			data[3,0,5] = (Single?)24f;
			data[3,1,0] = (Single?)-7.6f;
			data[3,1,1] = (Single?)141.7f;
			data[3,1,2] = (Single?)139.3f;
			data[3,1,3] = (Single?)138.5f;
			data[3,1,4] = (Single?)135.1f;
			data[3,1,5] = (Single?)130.4f;
			data[3,2,0] = (Single?)-5.6f;
			data[3,2,1] = (Single?)141.7f;
			data[3,2,2] = (Single?)139.3f;
			data[3,2,3] = (Single?)138.5f;
			data[3,2,4] = (Single?)135.1f;
			data[3,2,5] = (Single?)130.4f;
			data[3,3,0] = (Single?)-3.7f;
			data[3,3,1] = (Single?)141.7f;
			data[3,3,2] = (Single?)139.3f;
			data[3,3,3] = (Single?)138.5f;
			data[3,3,4] = (Single?)135.1f;
			data[3,3,5] = (Single?)130.4f;
			data[3,4,0] = (Single?)-0.7f;
			data[3,4,1] = (Single?)117.2f;
			data[3,4,2] = (Single?)111.3f;
			data[3,4,3] = (Single?)109.6f;
			data[3,4,4] = (Single?)108.9f;
			data[3,4,5] = (Single?)107.4f;
			data[3,5,0] = (Single?)2.2f;
			data[3,5,1] = (Single?)98.9f;
			data[3,5,2] = (Single?)96.9f;
			data[3,5,3] = (Single?)95.4f;
			data[3,5,4] = (Single?)96.9f;
			data[3,5,5] = (Single?)96.1f;
			data[3,6,0] = (Single?)4.1f;
			data[3,6,1] = (Single?)87.4f;
			data[3,6,2] = (Single?)85.5f;
			data[3,6,3] = (Single?)84f;
			data[3,6,4] = (Single?)85.7f;
			data[3,6,5] = (Single?)87.2f;
			data[3,7,0] = (Single?)6f;
			data[3,7,1] = (Single?)78.9f;
			data[3,7,2] = (Single?)77.6f;
			data[3,7,3] = (Single?)76f;
			data[3,7,4] = (Single?)77.2f;
			data[3,7,5] = (Single?)76.5f;
			data[3,8,0] = (Single?)7.9f;
			data[3,8,1] = (Single?)77.7f;
			data[3,8,2] = (Single?)76.5f;
			data[3,8,3] = (Single?)74.8f;
			data[3,8,4] = (Single?)76f;
			data[3,8,5] = (Single?)75.3f;
			data[3,9,0] = (Single?)9.8f;
			data[3,9,1] = (Single?)76.9f;
			data[3,9,2] = (Single?)75.7f;
			data[3,9,3] = (Single?)74.1f;
			data[3,9,4] = (Single?)75.3f;
			data[3,9,5] = (Single?)74.6f;
			data[3,10,0] = (Single?)11.8f;
			data[3,10,1] = (Single?)76.4f;
			data[3,10,2] = (Single?)75.3f;
			data[3,10,3] = (Single?)73.7f;
			data[3,10,4] = (Single?)74.8f;
			data[3,10,5] = (Single?)74.1f;
			
			// Slice key 90, the fifth slice. Its values keep rising over those of lower slices.
			// Row 1, column 1 is 159.5 here against 141.7 at key 80.
			data[4,0,0] = (Single?)90f;
			data[4,0,1] = (Single?)16f;
			data[4,0,2] = (Single?)18f;
			data[4,0,3] = (Single?)20f;
			data[4,0,4] = (Single?)22f;
			data[4,0,5] = (Single?)24f;
			data[4,1,0] = (Single?)-7.6f;
			data[4,1,1] = (Single?)159.5f;
			data[4,1,2] = (Single?)156.5f;
			data[4,1,3] = (Single?)155.9f;
			data[4,1,4] = (Single?)151.9f;
			data[4,1,5] = (Single?)146.7f;
			data[4,2,0] = (Single?)-5.6f;
			data[4,2,1] = (Single?)159.5f;
			data[4,2,2] = (Single?)156.5f;
			data[4,2,3] = (Single?)155.9f;
			data[4,2,4] = (Single?)151.9f;
			data[4,2,5] = (Single?)146.7f;
			data[4,3,0] = (Single?)-3.7f;
			data[4,3,1] = (Single?)159.5f;
			data[4,3,2] = (Single?)156.5f;
			data[4,3,3] = (Single?)155.9f;
			data[4,3,4] = (Single?)151.9f;
			data[4,3,5] = (Single?)146.7f;
			data[4,4,0] = (Single?)-0.7f;
			data[4,4,1] = (Single?)135.8f;
			data[4,4,2] = (Single?)128.9f;
			data[4,4,3] = (Single?)127.5f;
			data[4,4,4] = (Single?)126.8f;
			data[4,4,5] = (Single?)124.3f;
			data[4,5,0] = (Single?)2.2f;
			data[4,5,1] = (Single?)115.1f;
			data[4,5,2] = (Single?)112.5f;
			data[4,5,3] = (Single?)110.9f;
			data[4,5,4] = (Single?)112.6f;
			data[4,5,5] = (Single?)111.7f;
			data[4,6,0] = (Single?)4.1f;
			data[4,6,1] = (Single?)101.7f;
			data[4,6,2] = (Single?)99.3f;
			data[4,6,3] = (Single?)97.8f;
			data[4,6,4] = (Single?)99.5f;
			data[4,6,5] = (Single?)101.3f;
			data[4,7,0] = (Single?)6f;
			data[4,7,1] = (Single?)91.7f;
			data[4,7,2] = (Single?)90.2f;
			data[4,7,3] = (Single?)88.4f;
			data[4,7,4] = (Single?)89.8f;
			data[4,7,5] = (Single?)88.9f;
			data[4,8,0] = (Single?)7.9f;
			data[4,8,1] = (Single?)90.3f;
			data[4,8,2] = (Single?)88.9f;
			data[4,8,3] = (Single?)86.9f;
			data[4,8,4] = (Single?)88.4f;
			data[4,8,5] = (Single?)87.5f;
			data[4,9,0] = (Single?)9.8f;
			data[4,9,1] = (Single?)89.4f;
			data[4,9,2] = (Single?)88f;
			data[4,9,3] = (Single?)86.1f;
			data[4,9,4] = (Single?)87.6f;
			data[4,9,5] = (Single?)86.7f;
			data[4,10,0] = (Single?)11.8f;
			data[4,10,1] = (Single?)88.8f;
			data[4,10,2] = (Single?)87.5f;
			data[4,10,3] = (Single?)85.6f;
			data[4,10,4] = (Single?)86.9f;
			data[4,10,5] = (Single?)86.1f;
			
			// Slice key 100. From here upward the rise between slices narrows sharply. Row 1,
			// column 1 goes 171.5 here, 173.7 at 110 and 174.5 at 120.
			data[5,0,0] = (Single?)100f;
			data[5,0,1] = (Single?)16f;
			data[5,0,2] = (Single?)18f;
			data[5,0,3] = (Single?)20f;
			data[5,0,4] = (Single?)22f;
			data[5,0,5] = (Single?)24f;
			// Unlike the lower slices, this row does not fall across its columns. It goes 171.5,
			// 171.9, 173.2 before dropping to 167.1, so code reading this table should not assume
			// the values fall as the column key rises.
			data[5,1,0] = (Single?)-7.6f;
			data[5,1,1] = (Single?)171.5f;
			data[5,1,2] = (Single?)171.9f;
			data[5,1,3] = (Single?)173.2f;
			data[5,1,4] = (Single?)170.5f;
			data[5,1,5] = (Single?)167.1f;
			data[5,2,0] = (Single?)-5.6f;
			data[5,2,1] = (Single?)171.5f;
			data[5,2,2] = (Single?)171.9f;
			data[5,2,3] = (Single?)173.2f;
			data[5,2,4] = (Single?)170.5f;
			data[5,2,5] = (Single?)167.1f;
			data[5,3,0] = (Single?)-3.7f;
			data[5,3,1] = (Single?)171.5f;
			data[5,3,2] = (Single?)171.9f;
			data[5,3,3] = (Single?)173.2f;
			data[5,3,4] = (Single?)170.5f;
			data[5,3,5] = (Single?)167.1f;
			data[5,4,0] = (Single?)-0.7f;
			data[5,4,1] = (Single?)150.4f;
			data[5,4,2] = (Single?)146.3f;
			data[5,4,3] = (Single?)144.3f;
			data[5,4,4] = (Single?)146.5f;
			data[5,4,5] = (Single?)145.1f;
			data[5,5,0] = (Single?)2.2f;
			data[5,5,1] = (Single?)129.7f;
			data[5,5,2] = (Single?)127.3f;
			data[5,5,3] = (Single?)125.5f;
			data[5,5,4] = (Single?)128.9f;
			data[5,5,5] = (Single?)129.4f;
			data[5,6,0] = (Single?)4.1f;
			data[5,6,1] = (Single?)115.1f;
			data[5,6,2] = (Single?)112.4f;
			data[5,6,3] = (Single?)110.8f;
			data[5,6,4] = (Single?)113.8f;
			data[5,6,5] = (Single?)114.2f;
			data[5,7,0] = (Single?)6f;
			data[5,7,1] = (Single?)103.8f;
			data[5,7,2] = (Single?)102.1f;
			data[5,7,3] = (Single?)100f;
			data[5,7,4] = (Single?)101.6f;
			data[5,7,5] = (Single?)100.6f;
			data[5,8,0] = (Single?)7.9f;
			data[5,8,1] = (Single?)102.2f;
			data[5,8,2] = (Single?)100.6f;
			data[5,8,3] = (Single?)98.4f;
			data[5,8,4] = (Single?)100f;
			data[5,8,5] = (Single?)99f;
			data[5,9,0] = (Single?)9.8f;
			data[5,9,1] = (Single?)101.2f;
			data[5,9,2] = (Single?)99.6f;
			data[5,9,3] = (Single?)97.5f;
			data[5,9,4] = (Single?)99.1f;
			data[5,9,5] = (Single?)98.1f;
			data[5,10,0] = (Single?)11.8f;
			data[5,10,1] = (Single?)100.5f;
			data[5,10,2] = (Single?)99f;
			data[5,10,3] = (Single?)96.9f;
			data[5,10,4] = (Single?)98.4f;
			data[5,10,5] = (Single?)97.5f;
			
			// Slice key 110. Its low-row values barely differ from slice 5. Rows 4 to 6 show small
			// rises toward the last column: row 5 ends at 132.1, the same as its first column.
			data[6,0,0] = (Single?)110f;
			data[6,0,1] = (Single?)16f;
			data[6,0,2] = (Single?)18f;
			data[6,0,3] = (Single?)20f;
			data[6,0,4] = (Single?)22f;
			data[6,0,5] = (Single?)24f;
			data[6,1,0] = (Single?)-7.6f;
			data[6,1,1] = (Single?)173.7f;
			data[6,1,2] = (Single?)174.1f;
			data[6,1,3] = (Single?)175.3f;
			data[6,1,4] = (Single?)172.8f;
			data[6,1,5] = (Single?)170.6f;
			data[6,2,0] = (Single?)-5.6f;
			data[6,2,1] = (Single?)173.7f;
			data[6,2,2] = (Single?)174.1f;
			data[6,2,3] = (Single?)175.3f;
			data[6,2,4] = (Single?)172.8f;
			data[6,2,5] = (Single?)170.6f;
			data[6,3,0] = (Single?)-3.7f;
			data[6,3,1] = (Single?)173.7f;
			data[6,3,2] = (Single?)174.1f;
			data[6,3,3] = (Single?)175.3f;
			data[6,3,4] = (Single?)172.8f;
			data[6,3,5] = (Single?)170.6f;
			data[6,4,0] = (Single?)-0.7f;
			data[6,4,1] = (Single?)149.8f;
			data[6,4,2] = (Single?)145.1f;
			data[6,4,3] = (Single?)144.3f;
			data[6,4,4] = (Single?)147.6f;
			data[6,4,5] = (Single?)148.7f;
			data[6,5,0] = (Single?)2.2f;
			data[6,5,1] = (Single?)132.1f;
			data[6,5,2] = (Single?)128.4f;
			data[6,5,3] = (Single?)127.1f;
			data[6,5,4] = (Single?)128.7f;
			data[6,5,5] = (Single?)132.1f;
			data[6,6,0] = (Single?)4.1f;
			data[6,6,1] = (Single?)116.5f;
			data[6,6,2] = (Single?)112.6f;
			data[6,6,3] = (Single?)112.2f;
			data[6,6,4] = (Single?)113.4f;
			data[6,6,5] = (Single?)116.4f;
			data[6,7,0] = (Single?)6f;
			data[6,7,1] = (Single?)105.1f;
			data[6,7,2] = (Single?)103.4f;
			data[6,7,3] = (Single?)101.3f;
			data[6,7,4] = (Single?)102.9f;
			data[6,7,5] = (Single?)101.9f;
			data[6,8,0] = (Single?)7.9f;
			data[6,8,1] = (Single?)103.5f;
			data[6,8,2] = (Single?)101.9f;
			data[6,8,3] = (Single?)99.7f;
			data[6,8,4] = (Single?)101.3f;
			data[6,8,5] = (Single?)100.3f;
			data[6,9,0] = (Single?)9.8f;
			data[6,9,1] = (Single?)102.5f;
			data[6,9,2] = (Single?)100.9f;
			data[6,9,3] = (Single?)98.8f;
			data[6,9,4] = (Single?)100.4f;
			data[6,9,5] = (Single?)99.4f;
			data[6,10,0] = (Single?)11.8f;
			data[6,10,1] = (Single?)101.8f;
			data[6,10,2] = (Single?)100.3f;
			data[6,10,3] = (Single?)98.2f;
			data[6,10,4] = (Single?)99.7f;
			data[6,10,5] = (Single?)98.8f;
			
			// Slice key 120. Row 1 peaks at column 4, with 177.2, rather than at either end.
			data[7,0,0] = (Single?)120f;
			data[7,0,1] = (Single?)16f;
			data[7,0,2] = (Single?)18f;
			data[7,0,3] = (Single?)20f;
			data[7,0,4] = (Single?)22f;
			data[7,0,5] = (Single?)24f;
			data[7,1,0] = (Single?)-7.6f;
			data[7,1,1] = (Single?)174.5f;
			data[7,1,2] = (Single?)175.1f;
			data[7,1,3] = (Single?)175.2f;
			data[7,1,4] = (Single?)177.2f;
			data[7,1,5] = (Single?)174.2f;
			data[7,2,0] = (Single?)-5.6f;
			data[7,2,1] = (Single?)174.5f;
			data[7,2,2] = (Single?)175.1f;
			data[7,2,3] = (Single?)175.2f;
			data[7,2,4] = (Single?)177.2f;
			data[7,2,5] = (Single?)174.2f;
			data[7,3,0] = (Single?)-3.7f;
			data[7,3,1] = (Single?)174.5f;
			data[7,3,2] = (Single?)175.1f;
			data[7,3,3] = (Single?)175.2f;
			data[7,3,4] = (Single?)177.2f;
			data[7,3,5] = (Single?)174.2f;
			data[7,4,0] = (Single?)-0.7f;
			data[7,4,1] = (Single?)152.5f;
			data[7,4,2] = (Single?)147.7f;
			data[7,4,3] = (Single?)146.5f;
			data[7,4,4] = (Single?)149.3f;
			data[7,4,5] = (Single?)150.4f;
			data[7,5,0] = (Single?)2.2f;
			data[7,5,1] = (Single?)133.5f;
			data[7,5,2] = (Single?)130.4f;
			data[7,5,3] = (Single?)128.6f;
			data[7,5,4] = (Single?)130.2f;
			data[7,5,5] = (Single?)132.1f;
			data[7,6,0] = (Single?)4.1f;
			data[7,6,1] = (Single?)117.7f;
			data[7,6,2] = (Single?)115f;
			data[7,6,3] = (Single?)113.4f;
			data[7,6,4] = (Single?)114.6f;
			data[7,6,5] = (Single?)116.6f;
			data[7,7,0] = (Single?)6f;
			data[7,7,1] = (Single?)106.3f;
			data[7,7,2] = (Single?)104.6f;
			data[7,7,3] = (Single?)102.4f;
			data[7,7,4] = (Single?)104f;
			data[7,7,5] = (Single?)103f;
			data[7,8,0] = (Single?)7.9f;
			data[7,8,1] = (Single?)104.7f;
			data[7,8,2] = (Single?)103f;
			data[7,8,3] = (Single?)100.8f;
			data[7,8,4] = (Single?)102.4f;
			data[7,8,5] = (Single?)101.4f;
			data[7,9,0] = (Single?)9.8f;
			data[7,9,1] = (Single?)103.6f;
			data[7,9,2] = (Single?)102f;
			data[7,9,3] = (Single?)99.8f;
			data[7,9,4] = (Single?)101.5f;
			data[7,9,5] = (Single?)100.5f;
			data[7,10,0] = (Single?)11.8f;
			data[7,10,1] = (Single?)102.9f;
			data[7,10,2] = (Single?)101.4f;
			data[7,10,3] = (Single?)99.2f;
			data[7,10,4] = (Single?)100.8f;
			data[7,10,5] = (Single?)99.8f;
			
			// Final slice, key 130, at index 8, the last index the array allows. Adding a further
			// slice key would need the first dimension enlarged from 9.
			data[8,0,0] = (Single?)130f;
			data[8,0,1] = (Single?)16f;
			data[8,0,2] = (Single?)18f;
			data[8,0,3] = (Single?)20f;
			data[8,0,4] = (Single?)22f;
			data[8,0,5] = (Single?)24f;
			// Here the lowest rows rise across the columns, from 173.3 to 177.3. Row 1, column 1,
			// at 173.3, is also lower than slice 7's 174.5, so the values are not ordered by slice
			// key at this end of the table.
			data[8,1,0] = (Single?)-7.6f;
			data[8,1,1] = (Single?)173.3f;
			data[8,1,2] = (Single?)173.4f;
			data[8,1,3] = (Single?)173.4f;
			data[8,1,4] = (Single?)175.3f;
			data[8,1,5] = (Single?)177.3f;
			data[8,2,0] = (Single?)-5.6f;
			data[8,2,1] = (Single?)173.3f;
			data[8,2,2] = (Single?)173.4f;
			data[8,2,3] = (Single?)173.4f;
			data[8,2,4] = (Single?)175.3f;
			data[8,2,5] = (Single?)177.3f;
			data[8,3,0] = (Single?)-3.7f;
			data[8,3,1] = (Single?)173.3f;
			data[8,3,2] = (Single?)173.4f;
			data[8,3,3] = (Single?)173.4f;
			data[8,3,4] = (Single?)175.3f;
			data[8,3,5] = (Single?)177.3f;
			data[8,4,0] = (Single?)-0.7f;
			data[8,4,1] = (Single?)148.7f;
			data[8,4,2] = (Single?)145.6f;
			data[8,4,3] = (Single?)145.1f;
			data[8,4,4] = (Single?)151.1f;
			data[8,4,5] = (Single?)153f;
			data[8,5,0] = (Single?)2.2f;
			data[8,5,1] = (Single?)135.6f;
			data[8,5,2] = (Single?)132.7f;
			data[8,5,3] = (Single?)129.5f;
			data[8,5,4] = (Single?)131.7f;
			data[8,5,5] = (Single?)134.4f;
			data[8,6,0] = (Single?)4.1f;
			data[8,6,1] = (Single?)119.7f;
			data[8,6,2] = (Single?)117.2f;
			data[8,6,3] = (Single?)114.3f;
			data[8,6,4] = (Single?)116.3f;
			data[8,6,5] = (Single?)118.9f;
			data[8,7,0] = (Single?)6f;
			data[8,7,1] = (Single?)107.1f;
			data[8,7,2] = (Single?)105.4f;
			data[8,7,3] = (Single?)103.2f;
			data[8,7,4] = (Single?)104.8f;
			data[8,7,5] = (Single?)103.8f;
			data[8,8,0] = (Single?)7.9f;
			data[8,8,1] = (Single?)105.5f;
			data[8,8,2] = (Single?)103.8f;
			data[8,8,3] = (Single?)101.5f;
			data[8,8,4] = (Single?)103.2f;
			data[8,8,5] = (Single?)102.2f;
			data[8,9,0] = (Single?)9.8f;
			data[8,9,1] = (Single?)104.4f;
			data[8,9,2] = (Single?)102.8f;
			data[8,9,3] = (Single?)100.6f;
			data[8,9,4] = (Single?)102.3f;
			data[8,9,5] = (Single?)101.2f;
			// Last data row of the last slice, at the top of every index range: 8, 10 and 5.
			data[8,10,0] = (Single?)11.8f;
			data[8,10,1] = (Single?)103.7f;
			data[8,10,2] = (Single?)102.2f;
			data[8,10,3] = (Single?)100f;
			data[8,10,4] = (Single?)101.5f;
			data[8,10,5] = (Single?)100.6f;
			// The base-class Data property receives the array itself once it is complete. Any use
			// of the table through TableBase reads this grid, and the null-capable element type is
			// kept as the base class receives it.
			Data = data;
		}
	}
}
#pragma warning restore 1591
