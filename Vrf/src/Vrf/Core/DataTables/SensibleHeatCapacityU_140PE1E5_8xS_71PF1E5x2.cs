/*
 * Builds one fixed table of nullable single-precision numbers and passes it to the TableBase base
 * class through its Data property, along with a source label in Comment. The constructor is the
 * class's only code: it allocates a 5 by 4 by 6 array, fills all 120 cells with literal values one
 * at a time, and assigns the array only after the last cell is set. In each of the five slabs, row
 * 0 and column 0 hold values laid out the same way in every slab. The remaining 3 by 5 block holds
 * the values that change from slab to slab.
 */
using System;

namespace Vrf.Core.DataTables
{
#region GeneratedCode
    /// <summary>
    /// Internal, so only code in the same assembly can create it; it declares nothing but its
    /// constructor and relies on TableBase for everything else.
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_71PF1E5x2 : TableBase
    {
        #region Constructors
        /// <summary>
        /// Each call allocates and fills a new array, so two instances get separate arrays with
        /// equal contents.
        /// </summary>
        public SensibleHeatCapacityU_140PE1E5_8xS_71PF1E5x2() {
            // The label is stored as plain text in the inherited Comment property; nothing in this
            // class reads it back.
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // Dimensions are [slab, row, column] with indices 0 to 4, 0 to 3 and 0 to 5, and any
            // index outside those ranges throws IndexOutOfRangeException. Elements start as null,
            // but every one of the 120 cells is assigned below, so the finished table has no null
            // entries.
            Nullable<Single>[,,] arr = new Nullable<Single>[5, 4, 6];
    // Cell [i, 0, 0] is the only row 0 value that differs between slabs: 23, 25, 27, 29 and 32 for
    // slabs 0 to 4.
    arr[0, 0, 0] = new Nullable<Single>(23);
    // Row 0, columns 1 to 5 holds 25, 30, 35, 40 and 46, and every slab repeats this sequence
    // unchanged.
    arr[0, 0, 1] = new Nullable<Single>(25);
    arr[0, 0, 2] = new Nullable<Single>(30);
    arr[0, 0, 3] = new Nullable<Single>(35);
    arr[0, 0, 4] = new Nullable<Single>(40);
    arr[0, 0, 5] = new Nullable<Single>(46);
    // Column 0 of rows 1, 2 and 3 holds 16, 19 and 22 in every slab; the cells to the right of it
    // are the ones that vary.
    arr[0, 1, 0] = new Nullable<Single>(16);
    arr[0, 1, 1] = new Nullable<Single>(11);
    arr[0, 1, 2] = new Nullable<Single>(11);
    // A decimal literal such as 10.8 is a double in C# and has no implicit conversion to float, so
    // it needs the (Single) cast. A whole number like 11 converts implicitly and is written
    // without one. The cast rounds to the nearest float, so the stored value can differ slightly
    // from the decimal text.
    arr[0, 1, 3] = new Nullable<Single>((Single)10.8);
    arr[0, 1, 4] = new Nullable<Single>((Single)10.4);
    arr[0, 1, 5] = new Nullable<Single>((Single)8.9);
    arr[0, 2, 0] = new Nullable<Single>(19);
    arr[0, 2, 1] = new Nullable<Single>((Single)8.2);
    arr[0, 2, 2] = new Nullable<Single>((Single)8.3);
    arr[0, 2, 3] = new Nullable<Single>(8);
    arr[0, 2, 4] = new Nullable<Single>((Single)7.7);
    arr[0, 2, 5] = new Nullable<Single>((Single)6.2);
    arr[0, 3, 0] = new Nullable<Single>(22);
    arr[0, 3, 1] = new Nullable<Single>((Single)5.5);
    arr[0, 3, 2] = new Nullable<Single>((Single)5.5);
    arr[0, 3, 3] = new Nullable<Single>((Single)5.3);
    arr[0, 3, 4] = new Nullable<Single>((Single)4.9);
    arr[0, 3, 5] = new Nullable<Single>((Single)3.6);
    // Slab 1 follows the layout of slab 0, and only [1, 0, 0] and the interior cells change. For
    // example, [row 1, column 1] goes from 11 in slab 0 to 13.1 here.
    arr[1, 0, 0] = new Nullable<Single>(25);
    arr[1, 0, 1] = new Nullable<Single>(25);
    arr[1, 0, 2] = new Nullable<Single>(30);
    arr[1, 0, 3] = new Nullable<Single>(35);
    arr[1, 0, 4] = new Nullable<Single>(40);
    arr[1, 0, 5] = new Nullable<Single>(46);
    arr[1, 1, 0] = new Nullable<Single>(16);
    arr[1, 1, 1] = new Nullable<Single>((Single)13.1);
    arr[1, 1, 2] = new Nullable<Single>((Single)13.2);
    arr[1, 1, 3] = new Nullable<Single>((Single)12.9);
    arr[1, 1, 4] = new Nullable<Single>((Single)12.6);
    arr[1, 1, 5] = new Nullable<Single>((Single)9.5);
    arr[1, 2, 0] = new Nullable<Single>(19);
    arr[1, 2, 1] = new Nullable<Single>((Single)10.4);
    arr[1, 2, 2] = new Nullable<Single>((Single)10.3);
    arr[1, 2, 3] = new Nullable<Single>(10);
    arr[1, 2, 4] = new Nullable<Single>((Single)9.7);
    arr[1, 2, 5] = new Nullable<Single>((Single)8.2);
    arr[1, 3, 0] = new Nullable<Single>(22);
    arr[1, 3, 1] = new Nullable<Single>((Single)7.5);
    arr[1, 3, 2] = new Nullable<Single>((Single)7.6);
    arr[1, 3, 3] = new Nullable<Single>((Single)7.3);
    arr[1, 3, 4] = new Nullable<Single>((Single)6.9);
    arr[1, 3, 5] = new Nullable<Single>((Single)5.5);
    // Following [row 1, column 1] further gives 15.1 in slab 2, then 15.3 and 15.5. The step
    // between adjacent slabs shrinks from 2.1 to 0.2.
    arr[2, 0, 0] = new Nullable<Single>(27);
    arr[2, 0, 1] = new Nullable<Single>(25);
    arr[2, 0, 2] = new Nullable<Single>(30);
    arr[2, 0, 3] = new Nullable<Single>(35);
    arr[2, 0, 4] = new Nullable<Single>(40);
    arr[2, 0, 5] = new Nullable<Single>(46);
    arr[2, 1, 0] = new Nullable<Single>(16);
    arr[2, 1, 1] = new Nullable<Single>((Single)15.1);
    arr[2, 1, 2] = new Nullable<Single>((Single)15.1);
    arr[2, 1, 3] = new Nullable<Single>((Single)14.5);
    arr[2, 1, 4] = new Nullable<Single>((Single)13.5);
    arr[2, 1, 5] = new Nullable<Single>((Single)9.9);
    arr[2, 2, 0] = new Nullable<Single>(19);
    arr[2, 2, 1] = new Nullable<Single>((Single)12.5);
    arr[2, 2, 2] = new Nullable<Single>((Single)12.6);
    arr[2, 2, 3] = new Nullable<Single>((Single)12.2);
    arr[2, 2, 4] = new Nullable<Single>((Single)11.9);
    arr[2, 2, 5] = new Nullable<Single>((Single)10.2);
    arr[2, 3, 0] = new Nullable<Single>(22);
    // Within one slab, column 1 gets smaller going down: in slab 2 it reads 15.1, 12.5 and 9.7 for
    // rows 1 to 3.
    arr[2, 3, 1] = new Nullable<Single>((Single)9.7);
    arr[2, 3, 2] = new Nullable<Single>((Single)9.7);
    arr[2, 3, 3] = new Nullable<Single>((Single)9.4);
    arr[2, 3, 4] = new Nullable<Single>(9);
    arr[2, 3, 5] = new Nullable<Single>((Single)7.4);
    arr[3, 0, 0] = new Nullable<Single>(29);
    arr[3, 0, 1] = new Nullable<Single>(25);
    arr[3, 0, 2] = new Nullable<Single>(30);
    arr[3, 0, 3] = new Nullable<Single>(35);
    arr[3, 0, 4] = new Nullable<Single>(40);
    arr[3, 0, 5] = new Nullable<Single>(46);
    arr[3, 1, 0] = new Nullable<Single>(16);
    arr[3, 1, 1] = new Nullable<Single>((Single)15.3);
    arr[3, 1, 2] = new Nullable<Single>((Single)15.3);
    arr[3, 1, 3] = new Nullable<Single>((Single)14.7);
    arr[3, 1, 4] = new Nullable<Single>((Single)13.7);
    arr[3, 1, 5] = new Nullable<Single>(10);
    arr[3, 2, 0] = new Nullable<Single>(19);
    arr[3, 2, 1] = new Nullable<Single>((Single)14.6);
    arr[3, 2, 2] = new Nullable<Single>((Single)14.7);
    arr[3, 2, 3] = new Nullable<Single>((Single)14.1);
    arr[3, 2, 4] = new Nullable<Single>((Single)13.9);
    arr[3, 2, 5] = new Nullable<Single>((Single)10.7);
    arr[3, 3, 0] = new Nullable<Single>(22);
    arr[3, 3, 1] = new Nullable<Single>((Single)11.7);
    arr[3, 3, 2] = new Nullable<Single>((Single)11.8);
    arr[3, 3, 3] = new Nullable<Single>((Single)11.5);
    arr[3, 3, 4] = new Nullable<Single>((Single)11.2);
    arr[3, 3, 5] = new Nullable<Single>((Single)9.4);
    // Slab 4 is the last block, and its [4, 0, 0] value of 32 is the largest in that position.
    arr[4, 0, 0] = new Nullable<Single>(32);
    arr[4, 0, 1] = new Nullable<Single>(25);
    arr[4, 0, 2] = new Nullable<Single>(30);
    arr[4, 0, 3] = new Nullable<Single>(35);
    arr[4, 0, 4] = new Nullable<Single>(40);
    arr[4, 0, 5] = new Nullable<Single>(46);
    arr[4, 1, 0] = new Nullable<Single>(16);
    arr[4, 1, 1] = new Nullable<Single>((Single)15.5);
    arr[4, 1, 2] = new Nullable<Single>((Single)15.5);
    arr[4, 1, 3] = new Nullable<Single>((Single)14.9);
    arr[4, 1, 4] = new Nullable<Single>((Single)13.9);
    arr[4, 1, 5] = new Nullable<Single>((Single)10.2);
    arr[4, 2, 0] = new Nullable<Single>(19);
    arr[4, 2, 1] = new Nullable<Single>((Single)14.7);
    arr[4, 2, 2] = new Nullable<Single>((Single)14.8);
    arr[4, 2, 3] = new Nullable<Single>((Single)14.4);
    arr[4, 2, 4] = new Nullable<Single>((Single)14.1);
    arr[4, 2, 5] = new Nullable<Single>((Single)10.9);
    arr[4, 3, 0] = new Nullable<Single>(22);
    // In this row the values go 11.9, 12, 11.7, 11.4 and then 9.6, so the step into column 5
    // (minus 1.8) is by far the largest.
    arr[4, 3, 1] = new Nullable<Single>((Single)11.9);
    arr[4, 3, 2] = new Nullable<Single>(12);
    arr[4, 3, 3] = new Nullable<Single>((Single)11.7);
    arr[4, 3, 4] = new Nullable<Single>((Single)11.4);
    arr[4, 3, 5] = new Nullable<Single>((Single)9.6);
    // The array is assigned only once it is complete, so anything reading Data after construction
    // sees all 120 cells set. The local variable is not kept, and the class holds no other
    // reference to the array.
    base.Data = arr;
        }
        #endregion Constructors
    }
#endregion GeneratedCode

}
