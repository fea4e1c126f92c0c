/*
 * Builds one fixed table of numbers and hands it to the TableBase base class. The constructor
 * fills a three-dimensional nullable float array from literals, then assigns it to the inherited
 * Data member, along with a text label in Comment. The class has no other members, so its whole
 * content is set when the object is created, and no call order is needed beyond construction. The
 * array holds 11 blocks, each 14 rows by 8 columns. In every block the first row and the first
 * column repeat the same ascending sequences, and the corner cell steps from 30 to 130 by 10.
 * System is imported for Nullable<float>, which is the same type as float?.
 */
using System;

namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Declared internal, so only code in the same assembly can create it. It adds nothing but a
	/// parameterless constructor, so any behaviour beyond holding this data comes from TableBase.
	/// Each new instance runs the initializer again and gets its own newly allocated array.
	/// </summary>
	internal class OUHeatingCapacity20HP6N_H : TableBase
	{
		/// <summary>
		/// Takes no arguments, and the table cannot be changed through construction. Both values
		/// are fixed literals, so every instance starts with identical Comment text and identical
		/// Data contents.
		/// </summary>
		public OUHeatingCapacity20HP6N_H()
		{
			// A verbatim string used only as a label. No number in the table below is read from it
			// or derived from it. It and the Data assignment are independent, so their order in
			// the constructor does not matter to the code shown.
			Comment = @"(EU)6N 2WAY capacity table high COP.xls";

			// Indexed as [block, row, column], with 11 blocks, 14 rows and 8 columns. C# requires
			// a rectangular array, so every block needs exactly 14 rows and every row exactly 8
			// cells, or the file will not compile. Adding a column therefore means adding one cell
			// to all 154 rows. Row 0 of each block holds the block's corner value followed by 15,
			// 17, 19, 20, 21, 23, 25. Column 0 of rows 1 to 13 holds -25 up to 15. The other 91
			// cells per block are the values. Example: in the block whose corner is 70, row -25
			// under 15 gives 38, and under 25 gives 27.
			Nullable<float>[, , ] data = {
				{
					{ (float?)30f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)-20f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)-15f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)-10f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)-5f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)-2.5f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)0f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)2f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)5f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)6f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)7.5f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)10f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
					{ (float?)15f, (float?)17.8f, (float?)16.7f, (float?)15.6f, (float?)15f, (float?)14.5f, (float?)13.4f, (float?)12.2f, },
				},
				{
					{ (float?)40f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)-20f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)-15f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)-10f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)-5f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)-2.5f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)0f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)2f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)5f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)6f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)7.5f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)10f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
					{ (float?)15f, (float?)23.7f, (float?)22.2f, (float?)20.8f, (float?)20f, (float?)19.3f, (float?)17.8f, (float?)16.3f, },
				},
				{
					{ (float?)50f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)-20f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)-15f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)-10f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)-5f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)-2.5f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)0f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)2f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)5f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)6f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)7.5f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)10f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
					{ (float?)15f, (float?)29.7f, (float?)27.8f, (float?)26f, (float?)25f, (float?)24.1f, (float?)22.2f, (float?)20.4f, },
				},
				{
					{ (float?)60f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)-20f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)-15f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)-10f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)-5f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)-2.5f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)0f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)2f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)5f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)6f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)7.5f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)10f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
					{ (float?)15f, (float?)35.6f, (float?)33.4f, (float?)31.1f, (float?)30f, (float?)28.9f, (float?)26.7f, (float?)24.5f, },
				},
				{
					{ (float?)70f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)38f, (float?)35.9f, (float?)33.7f, (float?)32.6f, (float?)31.5f, (float?)29.2f, (float?)27f, },
					{ (float?)-20f, (float?)40.1f, (float?)37.8f, (float?)35.6f, (float?)34.4f, (float?)33.2f, (float?)30.9f, (float?)28.5f, },
					{ (float?)-15f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)-10f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)-5f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)-2.5f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)0f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)2f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)5f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)6f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)7.5f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)10f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
					{ (float?)15f, (float?)41.5f, (float?)38.9f, (float?)36.3f, (float?)35f, (float?)33.7f, (float?)31.1f, (float?)28.5f, },
				},
				{
					{ (float?)80f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)37f, (float?)34.9f, (float?)32.8f, (float?)31.8f, (float?)30.7f, (float?)28.5f, (float?)26.4f, },
					{ (float?)-20f, (float?)39f, (float?)36.8f, (float?)34.6f, (float?)33.5f, (float?)32.4f, (float?)30.2f, (float?)27.9f, },
					{ (float?)-15f, (float?)41.4f, (float?)39.1f, (float?)36.8f, (float?)35.6f, (float?)34.5f, (float?)32.1f, (float?)29.7f, },
					{ (float?)-10f, (float?)44.3f, (float?)41.9f, (float?)39.5f, (float?)38.3f, (float?)37f, (float?)34.5f, (float?)31.9f, },
					{ (float?)-5f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
					{ (float?)-2.5f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
					{ (float?)0f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
					{ (float?)2f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
					{ (float?)5f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
					{ (float?)6f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
					{ (float?)7.5f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
					{ (float?)10f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
					{ (float?)15f, (float?)47.4f, (float?)44.5f, (float?)41.5f, (float?)40f, (float?)38.5f, (float?)35.6f, (float?)32.6f, },
				},
				{
					{ (float?)90f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)36.4f, (float?)34.4f, (float?)32.3f, (float?)31.3f, (float?)30.3f, (float?)28.2f, (float?)26f, },
					{ (float?)-20f, (float?)38.3f, (float?)36.2f, (float?)34.1f, (float?)33.1f, (float?)32f, (float?)29.8f, (float?)27.6f, },
					{ (float?)-15f, (float?)40.7f, (float?)38.5f, (float?)36.3f, (float?)35.1f, (float?)34f, (float?)31.7f, (float?)29.4f, },
					{ (float?)-10f, (float?)43.6f, (float?)41.3f, (float?)38.9f, (float?)37.8f, (float?)36.6f, (float?)34.1f, (float?)31.6f, },
					{ (float?)-5f, (float?)47.4f, (float?)44.9f, (float?)42.4f, (float?)41.2f, (float?)39.9f, (float?)37.2f, (float?)34.5f, },
					{ (float?)-2.5f, (float?)49.7f, (float?)47.2f, (float?)44.6f, (float?)43.3f, (float?)41.9f, (float?)39.2f, (float?)36.4f, },
					{ (float?)0f, (float?)52.5f, (float?)49.9f, (float?)46.7f, (float?)45f, (float?)43.4f, (float?)40f, (float?)36.7f, },
					{ (float?)2f, (float?)53.4f, (float?)50f, (float?)46.7f, (float?)45f, (float?)43.4f, (float?)40f, (float?)36.7f, },
					{ (float?)5f, (float?)53.4f, (float?)50f, (float?)46.7f, (float?)45f, (float?)43.4f, (float?)40f, (float?)36.7f, },
					{ (float?)6f, (float?)53.4f, (float?)50f, (float?)46.7f, (float?)45f, (float?)43.4f, (float?)40f, (float?)36.7f, },
					{ (float?)7.5f, (float?)53.4f, (float?)50f, (float?)46.7f, (float?)45f, (float?)43.4f, (float?)40f, (float?)36.7f, },
					{ (float?)10f, (float?)53.4f, (float?)50f, (float?)46.7f, (float?)45f, (float?)43.4f, (float?)40f, (float?)36.7f, },
					{ (float?)15f, (float?)53.4f, (float?)50f, (float?)46.7f, (float?)45f, (float?)43.4f, (float?)40f, (float?)36.7f, },
				},
				{
					{ (float?)100f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)36f, (float?)34.1f, (float?)32.1f, (float?)31.1f, (float?)30f, (float?)28f, (float?)25.9f, },
					{ (float?)-20f, (float?)37.9f, (float?)35.9f, (float?)33.8f, (float?)32.8f, (float?)31.7f, (float?)29.6f, (float?)27.4f, },
					{ (float?)-15f, (float?)40.2f, (float?)38.1f, (float?)36f, (float?)34.9f, (float?)33.8f, (float?)31.5f, (float?)29.2f, },
					{ (float?)-10f, (float?)43.1f, (float?)40.9f, (float?)38.7f, (float?)37.5f, (float?)36.3f, (float?)34f, (float?)31.5f, },
					{ (float?)-5f, (float?)47f, (float?)44.6f, (float?)42.2f, (float?)41f, (float?)39.7f, (float?)37.2f, (float?)34.5f, },
					{ (float?)-2.5f, (float?)49.4f, (float?)46.9f, (float?)44.4f, (float?)43.1f, (float?)41.8f, (float?)39.2f, (float?)36.4f, },
					{ (float?)0f, (float?)52.2f, (float?)49.6f, (float?)47f, (float?)45.7f, (float?)44.3f, (float?)41.6f, (float?)38.8f, },
					{ (float?)2f, (float?)54.9f, (float?)52.3f, (float?)49.6f, (float?)48.2f, (float?)46.9f, (float?)44.1f, (float?)40.8f, },
					{ (float?)5f, (float?)59.3f, (float?)55.6f, (float?)51.9f, (float?)50f, (float?)48.2f, (float?)44.5f, (float?)40.8f, },
					{ (float?)6f, (float?)59.3f, (float?)55.6f, (float?)51.9f, (float?)50f, (float?)48.2f, (float?)44.5f, (float?)40.8f, },
					{ (float?)7.5f, (float?)59.3f, (float?)55.6f, (float?)51.9f, (float?)50f, (float?)48.2f, (float?)44.5f, (float?)40.8f, },
					{ (float?)10f, (float?)59.3f, (float?)55.6f, (float?)51.9f, (float?)50f, (float?)48.2f, (float?)44.5f, (float?)40.8f, },
					{ (float?)15f, (float?)59.3f, (float?)55.6f, (float?)51.9f, (float?)50f, (float?)48.2f, (float?)44.5f, (float?)40.8f, },
				},
				{
					{ (float?)110f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)35.9f, (float?)34f, (float?)32f, (float?)31f, (float?)31f, (float?)30.8f, (float?)28.5f, },
					{ (float?)-20f, (float?)37.8f, (float?)35.8f, (float?)33.8f, (float?)32.7f, (float?)32.7f, (float?)32.5f, (float?)30.1f, },
					{ (float?)-15f, (float?)40.1f, (float?)38f, (float?)35.9f, (float?)34.8f, (float?)34.8f, (float?)34.6f, (float?)32.1f, },
					{ (float?)-10f, (float?)43f, (float?)40.9f, (float?)38.6f, (float?)37.5f, (float?)37.5f, (float?)37.3f, (float?)34.7f, },
					{ (float?)-5f, (float?)46.9f, (float?)44.6f, (float?)42.2f, (float?)40.9f, (float?)40.9f, (float?)40.9f, (float?)38f, },
					{ (float?)-2.5f, (float?)49.3f, (float?)46.9f, (float?)44.4f, (float?)43.1f, (float?)43.1f, (float?)43.1f, (float?)40.1f, },
					{ (float?)0f, (float?)52.1f, (float?)49.6f, (float?)47f, (float?)45.7f, (float?)45.7f, (float?)45.7f, (float?)42.7f, },
					{ (float?)2f, (float?)54.8f, (float?)52.2f, (float?)49.6f, (float?)48.2f, (float?)48.2f, (float?)48.2f, (float?)45.3f, },
					{ (float?)5f, (float?)59.8f, (float?)57f, (float?)53.2f, (float?)51.3f, (float?)51.3f, (float?)50.1f, (float?)46f, },
					{ (float?)6f, (float?)60.8f, (float?)57f, (float?)53.2f, (float?)51.3f, (float?)51.3f, (float?)50.1f, (float?)46f, },
					{ (float?)7.5f, (float?)60.8f, (float?)57f, (float?)53.2f, (float?)51.3f, (float?)51.3f, (float?)50.1f, (float?)46f, },
					{ (float?)10f, (float?)60.8f, (float?)57f, (float?)53.2f, (float?)51.3f, (float?)51.3f, (float?)50.1f, (float?)46f, },
					{ (float?)15f, (float?)60.8f, (float?)57f, (float?)53.2f, (float?)51.3f, (float?)51.3f, (float?)50.1f, (float?)46f, },
				},
				{
					{ (float?)120f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)35.9f, (float?)33.9f, (float?)32f, (float?)31f, (float?)31f, (float?)31f, (float?)31f, },
					{ (float?)-20f, (float?)37.8f, (float?)35.8f, (float?)33.7f, (float?)32.7f, (float?)32.7f, (float?)32.7f, (float?)32.7f, },
					{ (float?)-15f, (float?)40.1f, (float?)38f, (float?)35.9f, (float?)34.8f, (float?)34.8f, (float?)34.8f, (float?)34.8f, },
					{ (float?)-10f, (float?)43f, (float?)40.8f, (float?)38.6f, (float?)37.4f, (float?)37.4f, (float?)37.4f, (float?)37.4f, },
					{ (float?)-5f, (float?)46.8f, (float?)44.5f, (float?)42.1f, (float?)40.9f, (float?)40.9f, (float?)40.9f, (float?)40.9f, },
					{ (float?)-2.5f, (float?)49.2f, (float?)46.8f, (float?)44.4f, (float?)43.1f, (float?)43.1f, (float?)43.1f, (float?)43.1f, },
					{ (float?)0f, (float?)52.1f, (float?)49.6f, (float?)47f, (float?)45.7f, (float?)45.7f, (float?)45.7f, (float?)45.7f, },
					{ (float?)2f, (float?)54.8f, (float?)52.2f, (float?)49.6f, (float?)48.2f, (float?)48.2f, (float?)48.2f, (float?)48.2f, },
					{ (float?)5f, (float?)59.5f, (float?)57.5f, (float?)54.5f, (float?)52.5f, (float?)52.5f, (float?)52.5f, (float?)51.4f, },
					{ (float?)6f, (float?)60.9f, (float?)58.4f, (float?)54.5f, (float?)52.5f, (float?)52.5f, (float?)52.5f, (float?)51.4f, },
					{ (float?)7.5f, (float?)62.2f, (float?)58.4f, (float?)54.5f, (float?)52.5f, (float?)52.5f, (float?)52.5f, (float?)51.4f, },
					{ (float?)10f, (float?)62.2f, (float?)58.4f, (float?)54.5f, (float?)52.5f, (float?)52.5f, (float?)52.5f, (float?)51.4f, },
					{ (float?)15f, (float?)62.2f, (float?)58.4f, (float?)54.5f, (float?)52.5f, (float?)52.5f, (float?)52.5f, (float?)51.4f, },
				},
				{
					{ (float?)130f, (float?)15f, (float?)17f, (float?)19f, (float?)20f, (float?)21f, (float?)23f, (float?)25f, },
					{ (float?)-25f, (float?)35.8f, (float?)33.9f, (float?)31.9f, (float?)30.9f, (float?)30.9f, (float?)30.9f, (float?)30.9f, },
					{ (float?)-20f, (float?)37.7f, (float?)35.7f, (float?)33.7f, (float?)32.7f, (float?)32.7f, (float?)32.7f, (float?)32.7f, },
					{ (float?)-15f, (float?)40f, (float?)37.9f, (float?)35.8f, (float?)34.7f, (float?)34.7f, (float?)34.7f, (float?)34.7f, },
					{ (float?)-10f, (float?)42.9f, (float?)40.7f, (float?)38.5f, (float?)37.4f, (float?)37.4f, (float?)37.4f, (float?)37.4f, },
					{ (float?)-5f, (float?)46.7f, (float?)44.5f, (float?)42.1f, (float?)40.9f, (float?)40.9f, (float?)40.9f, (float?)40.9f, },
					{ (float?)-2.5f, (float?)49.2f, (float?)46.8f, (float?)44.4f, (float?)43.1f, (float?)43.1f, (float?)43.1f, (float?)43.1f, },
					{ (float?)0f, (float?)52f, (float?)49.6f, (float?)47f, (float?)45.7f, (float?)45.7f, (float?)45.7f, (float?)45.7f, },
					{ (float?)2f, (float?)54.7f, (float?)52.2f, (float?)49.6f, (float?)48.3f, (float?)48.3f, (float?)48.3f, (float?)48.3f, },
					{ (float?)5f, (float?)59.3f, (float?)57.5f, (float?)54.9f, (float?)53.6f, (float?)53.6f, (float?)53.6f, (float?)53.6f, },
					{ (float?)6f, (float?)60.7f, (float?)59.7f, (float?)55.8f, (float?)53.8f, (float?)53.8f, (float?)53.8f, (float?)53.8f, },
					{ (float?)7.5f, (float?)62.6f, (float?)59.7f, (float?)55.8f, (float?)53.8f, (float?)53.8f, (float?)53.8f, (float?)53.8f, },
					{ (float?)10f, (float?)63.7f, (float?)59.7f, (float?)55.8f, (float?)53.8f, (float?)53.8f, (float?)53.8f, (float?)53.8f, },
					{ (float?)15f, (float?)63.7f, (float?)59.7f, (float?)55.8f, (float?)53.8f, (float?)53.8f, (float?)53.8f, (float?)53.8f, },
				},
			};

			// Runs only after the whole initializer has finished, so Data is given the complete
			// table in one assignment. The local variable is needed because the brace-only
			// initializer form is allowed only in a declaration. Every cell written above holds a
			// number even though the element type allows null. Within each row the values fall or
			// stay level from left to right; for example, the 130 block's row 0 reads 30.9 from
			// column 20 onward. Lower rows often repeat: all 13 rows of the 30 block read 17.8
			// down to 12.2.
			Data = data;
		}
	}
}
