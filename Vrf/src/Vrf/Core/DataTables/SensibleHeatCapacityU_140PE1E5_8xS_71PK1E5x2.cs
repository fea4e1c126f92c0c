/*
 * Builds a second fixed table of nullable single-precision numbers in the same 5 by 4 by 6 layout
 * and hands it to TableBase through Data, with the same label in Comment. Row 0 and column 0 of
 * every slab carry exactly the values of SensibleHeatCapacityU_140PE1E5_8xS_71PF1E5x2, so both
 * tables can be read with the same indices. They differ only in some interior cells. All 120 cells
 * are assigned before the array is passed on.
 */
using System;

namespace Vrf.Core.DataTables
{
#region GeneratedCode
    /// <summary>
    /// Internal and without members beyond the constructor, so it is used only through what
    /// TableBase exposes.
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_71PK1E5x2 : TableBase
    {
        #region Constructors
        /// <summary>
        /// Every construction fills a fresh array; instances never share one through this code.
        /// </summary>
        public SensibleHeatCapacityU_140PE1E5_8xS_71PK1E5x2() {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // Its dimensions match the other table's, so an index that is in range there is in
            // range here.
            Nullable<Single>[,,] arr = new Nullable<Single>[5, 4, 6];
    arr[0, 0, 0] = new Nullable<Single>(23);
    arr[0, 0, 1] = new Nullable<Single>(25);
    arr[0, 0, 2] = new Nullable<Single>(30);
    arr[0, 0, 3] = new Nullable<Single>(35);
    arr[0, 0, 4] = new Nullable<Single>(40);
    arr[0, 0, 5] = new Nullable<Single>(46);
    arr[0, 1, 0] = new Nullable<Single>(16);
    // Here [0, 1, 1] is 10.4, where the other table has 11; row 0 and column 0 are still
    // identical.
    arr[0, 1, 1] = new Nullable<Single>((Single)10.4);
    arr[0, 1, 2] = new Nullable<Single>((Single)10.4);
    arr[0, 1, 3] = new Nullable<Single>((Single)10.1);
    arr[0, 1, 4] = new Nullable<Single>((Single)9.9);
    arr[0, 1, 5] = new Nullable<Single>((Single)8.3);
    arr[0, 2, 0] = new Nullable<Single>(19);
    arr[0, 2, 1] = new Nullable<Single>((Single)8.1);
    arr[0, 2, 2] = new Nullable<Single>((Single)8.1);
    arr[0, 2, 3] = new Nullable<Single>((Single)7.8);
    arr[0, 2, 4] = new Nullable<Single>((Single)7.5);
    arr[0, 2, 5] = new Nullable<Single>((Single)5.9);
    arr[0, 3, 0] = new Nullable<Single>(22);
    arr[0, 3, 1] = new Nullable<Single>((Single)5.7);
    arr[0, 3, 2] = new Nullable<Single>((Single)5.8);
    arr[0, 3, 3] = new Nullable<Single>((Single)5.5);
    arr[0, 3, 4] = new Nullable<Single>((Single)5.1);
    arr[0, 3, 5] = new Nullable<Single>((Single)3.8);
    arr[1, 0, 0] = new Nullable<Single>(25);
    arr[1, 0, 1] = new Nullable<Single>(25);
    arr[1, 0, 2] = new Nullable<Single>(30);
    arr[1, 0, 3] = new Nullable<Single>(35);
    arr[1, 0, 4] = new Nullable<Single>(40);
    arr[1, 0, 5] = new Nullable<Single>(46);
    arr[1, 1, 0] = new Nullable<Single>(16);
    // Slab 1, [row 1, column 1] is 12.3 against 13.1 in the other table.
    arr[1, 1, 1] = new Nullable<Single>((Single)12.3);
    arr[1, 1, 2] = new Nullable<Single>((Single)12.3);
    arr[1, 1, 3] = new Nullable<Single>((Single)11.9);
    arr[1, 1, 4] = new Nullable<Single>((Single)11.7);
    arr[1, 1, 5] = new Nullable<Single>((Single)9.5);
    arr[1, 2, 0] = new Nullable<Single>(19);
    arr[1, 2, 1] = new Nullable<Single>((Single)9.8);
    arr[1, 2, 2] = new Nullable<Single>((Single)9.9);
    arr[1, 2, 3] = new Nullable<Single>((Single)9.5);
    arr[1, 2, 4] = new Nullable<Single>((Single)9.2);
    arr[1, 2, 5] = new Nullable<Single>((Single)7.6);
    arr[1, 3, 0] = new Nullable<Single>(22);
    arr[1, 3, 1] = new Nullable<Single>((Single)7.5);
    arr[1, 3, 2] = new Nullable<Single>((Single)7.6);
    arr[1, 3, 3] = new Nullable<Single>((Single)7.3);
    arr[1, 3, 4] = new Nullable<Single>((Single)6.9);
    // Row 3 of slab 1 matches the other table except in this last cell, which is 5.4 against 5.5.
    arr[1, 3, 5] = new Nullable<Single>((Single)5.4);
    arr[2, 0, 0] = new Nullable<Single>(27);
    arr[2, 0, 1] = new Nullable<Single>(25);
    arr[2, 0, 2] = new Nullable<Single>(30);
    arr[2, 0, 3] = new Nullable<Single>(35);
    arr[2, 0, 4] = new Nullable<Single>(40);
    arr[2, 0, 5] = new Nullable<Single>(46);
    arr[2, 1, 0] = new Nullable<Single>(16);
    // Slab 2, row 1 starts lower than in the other table (14.2 against 15.1), but its columns 4
    // and 5 (13.5 and 9.9) match.
    arr[2, 1, 1] = new Nullable<Single>((Single)14.2);
    arr[2, 1, 2] = new Nullable<Single>((Single)14.2);
    arr[2, 1, 3] = new Nullable<Single>((Single)13.9);
    arr[2, 1, 4] = new Nullable<Single>((Single)13.5);
    arr[2, 1, 5] = new Nullable<Single>((Single)9.9);
    arr[2, 2, 0] = new Nullable<Single>(19);
    arr[2, 2, 1] = new Nullable<Single>((Single)11.7);
    arr[2, 2, 2] = new Nullable<Single>((Single)11.7);
    arr[2, 2, 3] = new Nullable<Single>((Single)11.4);
    arr[2, 2, 4] = new Nullable<Single>(11);
    arr[2, 2, 5] = new Nullable<Single>((Single)9.4);
    arr[2, 3, 0] = new Nullable<Single>(22);
    arr[2, 3, 1] = new Nullable<Single>((Single)9.3);
    arr[2, 3, 2] = new Nullable<Single>((Single)9.4);
    arr[2, 3, 3] = new Nullable<Single>(9);
    arr[2, 3, 4] = new Nullable<Single>((Single)8.7);
    arr[2, 3, 5] = new Nullable<Single>(7);
    arr[3, 0, 0] = new Nullable<Single>(29);
    arr[3, 0, 1] = new Nullable<Single>(25);
    arr[3, 0, 2] = new Nullable<Single>(30);
    arr[3, 0, 3] = new Nullable<Single>(35);
    arr[3, 0, 4] = new Nullable<Single>(40);
    arr[3, 0, 5] = new Nullable<Single>(46);
    arr[3, 1, 0] = new Nullable<Single>(16);
    // Row 1 of slab 3 equals the other table cell for cell: 15.3, 15.3, 14.7, 13.7 and 10.
    arr[3, 1, 1] = new Nullable<Single>((Single)15.3);
    arr[3, 1, 2] = new Nullable<Single>((Single)15.3);
    arr[3, 1, 3] = new Nullable<Single>((Single)14.7);
    arr[3, 1, 4] = new Nullable<Single>((Single)13.7);
    arr[3, 1, 5] = new Nullable<Single>(10);
    arr[3, 2, 0] = new Nullable<Single>(19);
    arr[3, 2, 1] = new Nullable<Single>((Single)13.5);
    arr[3, 2, 2] = new Nullable<Single>((Single)13.5);
    arr[3, 2, 3] = new Nullable<Single>(13);
    arr[3, 2, 4] = new Nullable<Single>((Single)12.7);
    arr[3, 2, 5] = new Nullable<Single>((Single)10.7);
    arr[3, 3, 0] = new Nullable<Single>(22);
    arr[3, 3, 1] = new Nullable<Single>((Single)11.1);
    arr[3, 3, 2] = new Nullable<Single>((Single)11.2);
    arr[3, 3, 3] = new Nullable<Single>((Single)10.8);
    arr[3, 3, 4] = new Nullable<Single>((Single)10.5);
    arr[3, 3, 5] = new Nullable<Single>((Single)8.7);
    arr[4, 0, 0] = new Nullable<Single>(32);
    arr[4, 0, 1] = new Nullable<Single>(25);
    arr[4, 0, 2] = new Nullable<Single>(30);
    arr[4, 0, 3] = new Nullable<Single>(35);
    arr[4, 0, 4] = new Nullable<Single>(40);
    arr[4, 0, 5] = new Nullable<Single>(46);
    arr[4, 1, 0] = new Nullable<Single>(16);
    // Row 1 of slab 4 also matches, so in row 1 the two tables differ only in slabs 0 to 2.
    arr[4, 1, 1] = new Nullable<Single>((Single)15.5);
    arr[4, 1, 2] = new Nullable<Single>((Single)15.5);
    arr[4, 1, 3] = new Nullable<Single>((Single)14.9);
    arr[4, 1, 4] = new Nullable<Single>((Single)13.9);
    arr[4, 1, 5] = new Nullable<Single>((Single)10.2);
    arr[4, 2, 0] = new Nullable<Single>(19);
    // Rows 2 and 3 of slab 4 still differ: [4, 2, 1] is 13.6 here against 14.7 in the other table.
    arr[4, 2, 1] = new Nullable<Single>((Single)13.6);
    arr[4, 2, 2] = new Nullable<Single>((Single)13.7);
    arr[4, 2, 3] = new Nullable<Single>((Single)13.3);
    arr[4, 2, 4] = new Nullable<Single>((Single)12.9);
    arr[4, 2, 5] = new Nullable<Single>((Single)10.9);
    arr[4, 3, 0] = new Nullable<Single>(22);
    arr[4, 3, 1] = new Nullable<Single>((Single)11.3);
    arr[4, 3, 2] = new Nullable<Single>((Single)11.4);
    // This cast is applied to a whole number and stores the same 11 that an implicit conversion
    // would.
    arr[4, 3, 3] = new Nullable<Single>((Single)11);
    arr[4, 3, 4] = new Nullable<Single>((Single)10.5);
    arr[4, 3, 5] = new Nullable<Single>((Single)8.9);
    // The assignment comes after every cell is filled, so Data never refers to a partly built
    // array once construction returns.
    base.Data = arr;
        }
        #endregion Constructors
    }
#endregion GeneratedCode

}
