/*
 * Two capacity tables, each a subclass of TableBase, fill the inherited Comment and Data members
 * in their constructors with a fixed array of nullable floats shaped 5 by 4 by 6. Neither class
 * declares methods, so any reading of Data goes through members declared elsewhere, and the two
 * types differ only in their numbers. The System import is what lets the unqualified
 * Nullable<float> name resolve.
 */
using System;
namespace Vrf.Core.DataTables 
{
	/// <summary>
	/// Holds the variant whose name ends in PU1E5x2; its array has the same shape and the same
	/// first-row and first-column values as the sibling class below, so code that indexes Data can
	/// treat both alike.
	/// </summary>
	class SensibleHeatCapacityU_71PE1E5_8xS_36PU1E5x2 : TableBase
	{
		/// <summary>
		/// All setup happens here, so every new instance builds its own array; the two assignments
		/// do not depend on each other, and their order does not matter.
		/// </summary>
		public SensibleHeatCapacityU_71PE1E5_8xS_36PU1E5x2()
		{
			// Records the source document text for this table; it has no effect on the numbers in
			// Data.
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Each of the five slabs follows one pattern: row 0 holds a slab value in cell 0 (23,
			// 25, 27, 29, 32) followed by 25, 30, 35, 40, 46, and rows 1 to 3 start with 16, 19
			// and 22 followed by five entries. For example, Data[1,2,3] is 6.1, the entry in the
			// slab headed 25, the row starting with 19 and the column under 35. The row starting
			// with 16 holds the same entries, 8.3 down to 6.5, in the slabs headed 25, 27, 29 and
			// 32. No element is null, even though the element type allows it.
			Data = new Nullable<float>[,,] {{{new Nullable<float>(23), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(7), new Nullable<float>(7.1f), new Nullable<float>(6.9f), new Nullable<float>(6.7f), new Nullable<float>(6.4f)},{new Nullable<float>(19), new Nullable<float>(5.1f), new Nullable<float>(5), new Nullable<float>(4.9f), new Nullable<float>(4.7f), new Nullable<float>(4.4f)},{new Nullable<float>(22), new Nullable<float>(3.1f), new Nullable<float>(3), new Nullable<float>(2.9f), new Nullable<float>(2.7f), new Nullable<float>(2.5f)}},{{new Nullable<float>(25), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(8.3f), new Nullable<float>(8.1f), new Nullable<float>(7.8f), new Nullable<float>(7.4f), new Nullable<float>(6.5f)},{new Nullable<float>(19), new Nullable<float>(6.3f), new Nullable<float>(6.2f), new Nullable<float>(6.1f), new Nullable<float>(5.9f), new Nullable<float>(5.5f)},{new Nullable<float>(22), new Nullable<float>(4.3f), new Nullable<float>(4.2f), new Nullable<float>(4.1f), new Nullable<float>(3.9f), new Nullable<float>(3.6f)}},{{new Nullable<float>(27), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(8.3f), new Nullable<float>(8.1f), new Nullable<float>(7.8f), new Nullable<float>(7.4f), new Nullable<float>(6.5f)},{new Nullable<float>(19), new Nullable<float>(7.4f), new Nullable<float>(7.5f), new Nullable<float>(7.3f), new Nullable<float>(7), new Nullable<float>(6.7f)},{new Nullable<float>(22), new Nullable<float>(5.6f), new Nullable<float>(5.3f), new Nullable<float>(5.2f), new Nullable<float>(5.1f), new Nullable<float>(4.8f)}},{{new Nullable<float>(29), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(8.3f), new Nullable<float>(8.1f), new Nullable<float>(7.8f), new Nullable<float>(7.4f), new Nullable<float>(6.5f)},{new Nullable<float>(19), new Nullable<float>(8.7f), new Nullable<float>(8.5f), new Nullable<float>(8.2f), new Nullable<float>(7.7f), new Nullable<float>(6.7f)},{new Nullable<float>(22), new Nullable<float>(6.7f), new Nullable<float>(6.6f), new Nullable<float>(6.5f), new Nullable<float>(6.3f), new Nullable<float>(6)}},{{new Nullable<float>(32), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(8.3f), new Nullable<float>(8.1f), new Nullable<float>(7.8f), new Nullable<float>(7.4f), new Nullable<float>(6.5f)},{new Nullable<float>(19), new Nullable<float>(8.7f), new Nullable<float>(8.5f), new Nullable<float>(8.2f), new Nullable<float>(7.7f), new Nullable<float>(6.7f)},{new Nullable<float>(22), new Nullable<float>(6.7f), new Nullable<float>(6.6f), new Nullable<float>(6.5f), new Nullable<float>(6.3f), new Nullable<float>(6)}}};
		}
	}
	/// <summary>
	/// Uses the same shape and the same slab, row and column values as the class above, and the
	/// same source text; only the inner entries differ.
	/// </summary>
	class SensibleHeatCapacityU_71PE1E5_8xS_36PY1E5x2 : TableBase
	{
		/// <summary>
		/// Builds a fresh array for each instance, as the sibling constructor does.
		/// </summary>
		public SensibleHeatCapacityU_71PE1E5_8xS_36PY1E5x2()
		{
			// Uses the same source document text as the sibling table, so Comment alone does not
			// tell the two classes apart.
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// The slabs headed 29 and 32 hold identical entries, as they also do in the table
			// above, so an index into either of them yields the same numbers. Comparing the two
			// classes at one index, Data[4,3,5] is 4.5 here and 6 in the other class, and
			// Data[0,1,1] is 5.9 here against 7.
			Data = new Nullable<float>[,,] {{{new Nullable<float>(23), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(5.9f), new Nullable<float>(5.8f), new Nullable<float>(5.7f), new Nullable<float>(5.4f), new Nullable<float>(5)},{new Nullable<float>(19), new Nullable<float>(4.4f), new Nullable<float>(4.3f), new Nullable<float>(4.3f), new Nullable<float>(4), new Nullable<float>(3.6f)},{new Nullable<float>(22), new Nullable<float>(3.2f), new Nullable<float>(2.9f), new Nullable<float>(2.8f), new Nullable<float>(2.7f), new Nullable<float>(2.3f)}},{{new Nullable<float>(25), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(6.6f), new Nullable<float>(6.5f), new Nullable<float>(6.4f), new Nullable<float>(6.2f), new Nullable<float>(5.7f)},{new Nullable<float>(19), new Nullable<float>(5.2f), new Nullable<float>(5.1f), new Nullable<float>(5), new Nullable<float>(4.8f), new Nullable<float>(4.4f)},{new Nullable<float>(22), new Nullable<float>(3.8f), new Nullable<float>(3.7f), new Nullable<float>(3.6f), new Nullable<float>(3.4f), new Nullable<float>(3.1f)}},{{new Nullable<float>(27), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(7.4f), new Nullable<float>(7.3f), new Nullable<float>(7.1f), new Nullable<float>(7), new Nullable<float>(6.3f)},{new Nullable<float>(19), new Nullable<float>(6), new Nullable<float>(5.9f), new Nullable<float>(5.7f), new Nullable<float>(5.6f), new Nullable<float>(5.2f)},{new Nullable<float>(22), new Nullable<float>(4.6f), new Nullable<float>(4.5f), new Nullable<float>(4.4f), new Nullable<float>(4.2f), new Nullable<float>(3.9f)}},{{new Nullable<float>(29), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(8.1f), new Nullable<float>(7.9f), new Nullable<float>(7.6f), new Nullable<float>(7.2f), new Nullable<float>(6.3f)},{new Nullable<float>(19), new Nullable<float>(6.8f), new Nullable<float>(6.7f), new Nullable<float>(6.5f), new Nullable<float>(6.3f), new Nullable<float>(6)},{new Nullable<float>(22), new Nullable<float>(5.4f), new Nullable<float>(5.3f), new Nullable<float>(5.2f), new Nullable<float>(5), new Nullable<float>(4.5f)}},{{new Nullable<float>(32), new Nullable<float>(25), new Nullable<float>(30), new Nullable<float>(35), new Nullable<float>(40), new Nullable<float>(46)},{new Nullable<float>(16), new Nullable<float>(8.1f), new Nullable<float>(7.9f), new Nullable<float>(7.6f), new Nullable<float>(7.2f), new Nullable<float>(6.3f)},{new Nullable<float>(19), new Nullable<float>(6.8f), new Nullable<float>(6.7f), new Nullable<float>(6.5f), new Nullable<float>(6.3f), new Nullable<float>(6)},{new Nullable<float>(22), new Nullable<float>(5.4f), new Nullable<float>(5.3f), new Nullable<float>(5.2f), new Nullable<float>(5), new Nullable<float>(4.5f)}}};
		}
	}
}
