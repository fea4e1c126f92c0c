/*
 * Sets up a fixed 5 by 4 by 6 nullable-float table with the same shape and the same keys as
 * SensibleHeatCapacityU_140PEY1E8xCZ_280PAH1: slab keys 23 to 32, column keys 25 to 43 and row
 * keys 16 to 22. Only the values in rows 1 to 3 and columns 1 to 5 differ. Everything is filled in
 * the constructor and then handed to the inherited Data, along with a text note in Comment.
 */
using System;
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Carries no members beyond the inherited Comment and Data that its constructor fills.
    /// </summary>
    internal class SensibleHeatCapacityU_140PEY1E8xS_140PF1E5 : TableBase
    {
        public SensibleHeatCapacityU_140PEY1E8xS_140PF1E5()
        {
            // Same note text as the neighbouring table. It is kept apart from the numbers.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Index order is slab, row, column. Cell [s, 0, 0] is the slab key, [s, 0, 1..5] are
            // the column keys and [s, 1..3, 0] are the row keys.
            Single?[,,] NumArray = new Single?[5, 4, 6];
            NumArray[0, 0, 0] = 23;

            NumArray[0, 0, 1] = 25;

            NumArray[0, 0, 2] = 30;
            NumArray[0, 0, 3] = 35;

            NumArray[0, 0, 4] = 40;

            NumArray[0, 0, 5] = 43;

            // Row key 16 recurs in every slab, followed by 19 and 22.
            NumArray[0, 1, 0] = 16;


            // Worked comparison: slab key 23, row 16, column 25 gives 10.2 here against 10.4 in
            // the other table with the same keys.
            NumArray[0, 1, 1] = 10.2f;

            NumArray[0, 1, 2] = 10.3f;

            NumArray[0, 1, 3] = 9.9f;
            NumArray[0, 1, 4] = 9.6f;

            NumArray[0, 1, 5] = 7.5f;

            NumArray[0, 2, 0] = 19;

            NumArray[0, 2, 1] = 7.9f;

            NumArray[0, 2, 2] = 8;
            NumArray[0, 2, 3] = 7.7f;

            NumArray[0, 2, 4] = 7.3f;

            NumArray[0, 2, 5] = 5.5f;

            NumArray[0, 3, 0] = 22;

            NumArray[0, 3, 1] = 5.6f;

            NumArray[0, 3, 2] = 5.5f;
            NumArray[0, 3, 3] = 5.4f;

            NumArray[0, 3, 4] = 5;

            NumArray[0, 3, 5] = 3.6f;

            // Second slab, corner key 25. The column keys that follow are identical in all slabs.
            NumArray[1, 0, 0] = 25;

            NumArray[1, 0, 1] = 25;

            NumArray[1, 0, 2] = 30;
            NumArray[1, 0, 3] = 35;

            NumArray[1, 0, 4] = 40;

            NumArray[1, 0, 5] = 43;

            NumArray[1, 1, 0] = 16;


            NumArray[1, 1, 1] = 12.1f;

            NumArray[1, 1, 2] = 12.1f;

            NumArray[1, 1, 3] = 11.7f;
            NumArray[1, 1, 4] = 11.5f;

            NumArray[1, 1, 5] = 8.9f;

            NumArray[1, 2, 0] = 19;

            NumArray[1, 2, 1] = 9.7f;

            NumArray[1, 2, 2] = 9.7f;
            NumArray[1, 2, 3] = 9.3f;

            NumArray[1, 2, 4] = 9;

            NumArray[1, 2, 5] = 7;

            NumArray[1, 3, 0] = 22;

            NumArray[1, 3, 1] = 7.3f;

            NumArray[1, 3, 2] = 7.3f;
            NumArray[1, 3, 3] = 7;

            NumArray[1, 3, 4] = 6.7f;

            NumArray[1, 3, 5] = 5;

            // Third slab, corner key 27.
            NumArray[2, 0, 0] = 27;

            NumArray[2, 0, 1] = 25;

            NumArray[2, 0, 2] = 30;
            NumArray[2, 0, 3] = 35;

            NumArray[2, 0, 4] = 40;

            NumArray[2, 0, 5] = 43;

            NumArray[2, 1, 0] = 16;


            // Row 16 of this slab reads 14, 14, 13.6, 13.4, 9.9. Each whole-number entry converts
            // implicitly to float.
            NumArray[2, 1, 1] = 14;

            NumArray[2, 1, 2] = 14;

            NumArray[2, 1, 3] = 13.6f;
            NumArray[2, 1, 4] = 13.4f;

            NumArray[2, 1, 5] = 9.9f;

            NumArray[2, 2, 0] = 19;

            NumArray[2, 2, 1] = 11.5f;

            NumArray[2, 2, 2] = 11.6f;
            NumArray[2, 2, 3] = 11.2f;

            NumArray[2, 2, 4] = 10.9f;

            NumArray[2, 2, 5] = 8.5f;

            NumArray[2, 3, 0] = 22;

            NumArray[2, 3, 1] = 9.2f;

            NumArray[2, 3, 2] = 9.1f;
            NumArray[2, 3, 3] = 8.9f;

            NumArray[2, 3, 4] = 8.4f;

            NumArray[2, 3, 5] = 6.5f;

            // Fourth slab, corner key 29.
            NumArray[3, 0, 0] = 29;

            NumArray[3, 0, 1] = 25;

            NumArray[3, 0, 2] = 30;
            NumArray[3, 0, 3] = 35;

            NumArray[3, 0, 4] = 40;

            NumArray[3, 0, 5] = 43;

            NumArray[3, 1, 0] = 16;


            // This row, 15.3, 15.3, 14.7, 13.7, 10, matches the other table exactly, so here the
            // two tables differ only in rows 19 and 22.
            NumArray[3, 1, 1] = 15.3f;

            NumArray[3, 1, 2] = 15.3f;

            NumArray[3, 1, 3] = 14.7f;
            NumArray[3, 1, 4] = 13.7f;

            NumArray[3, 1, 5] = 10;

            NumArray[3, 2, 0] = 19;

            NumArray[3, 2, 1] = 13.3f;

            NumArray[3, 2, 2] = 13.4f;
            NumArray[3, 2, 3] = 12.9f;

            NumArray[3, 2, 4] = 12.6f;

            NumArray[3, 2, 5] = 10;

            NumArray[3, 3, 0] = 22;

            NumArray[3, 3, 1] = 10.9f;

            NumArray[3, 3, 2] = 10.9f;
            NumArray[3, 3, 3] = 10.5f;

            NumArray[3, 3, 4] = 10.2f;

            NumArray[3, 3, 5] = 8;

            // Fifth slab, corner key 32.
            NumArray[4, 0, 0] = 32;

            NumArray[4, 0, 1] = 25;

            NumArray[4, 0, 2] = 30;
            NumArray[4, 0, 3] = 35;

            NumArray[4, 0, 4] = 40;

            NumArray[4, 0, 5] = 43;

            NumArray[4, 1, 0] = 16;


            // Row 16 here, 15.5 down to 10.2, is again identical to the other table's.
            NumArray[4, 1, 1] = 15.5f;

            NumArray[4, 1, 2] = 15.5f;

            NumArray[4, 1, 3] = 14.9f;
            NumArray[4, 1, 4] = 13.9f;

            NumArray[4, 1, 5] = 10.2f;

            NumArray[4, 2, 0] = 19;

            NumArray[4, 2, 1] = 13.5f;

            NumArray[4, 2, 2] = 13.6f;
            NumArray[4, 2, 3] = 13.1f;

            NumArray[4, 2, 4] = 12.8f;

            NumArray[4, 2, 5] = 10.2f;

            NumArray[4, 3, 0] = 22;

            NumArray[4, 3, 1] = 11;

            NumArray[4, 3, 2] = 11.1f;
            NumArray[4, 3, 3] = 10.7f;

            NumArray[4, 3, 4] = 10.4f;

            NumArray[4, 3, 5] = 8.1f;

            


            // Assigned last, when all 120 cells hold values. No cell of the stored array is null.
            Data = NumArray;
        }
    }
}
