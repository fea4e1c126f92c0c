/*
 * Builds a fixed three-dimensional lookup table of nullable floats and hands it to the TableBase
 * members Comment and Data from the constructor. The values are all literals, so every instance
 * holds the same grid. Nothing is computed. The table is only complete once the constructor has
 * run, because Data is assigned at its very end.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Each data-table class differs from the others only in the constant values that its
    /// constructor loads into the inherited members.
    /// </summary>
    internal class SensibleHeatCapacityU_200PE1E8xS_71PU1E5x3 : TableBase
    {
        public SensibleHeatCapacityU_200PE1E8xS_71PU1E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The dimensions are 5 slabs, 4 rows and 6 columns, which makes 120 cells. Every one
            // of those cells is assigned below, so no entry is left null even though the element
            // type allows it.
            float?[, ,] table = new float?[5, 4, 6];
            // Each slab uses the same layout. Cell [i,0,0] holds a per-slab value, which rises 23,
            // 25, 27, 29, 32 across the five slabs. Row 0, columns 1 to 5, repeats 25, 30, 35, 40,
            // 46 in every slab.
            table[0, 0, 0] = 23f;
            table[0, 0, 1] = 25f;
            table[0, 0, 2] = 30f;
            table[0, 0, 3] = 35f;
            table[0, 0, 4] = 40f;
            table[0, 0, 5] = 46f;
            // In rows 1 to 3, column 0 holds 16, 19 and 22 in every slab. Columns 1 to 5 hold the
            // body values, which fall from left to right within each row.
            table[0, 1, 0] = 16f;
            table[0, 1, 1] = 6.2f;
            table[0, 1, 2] = 6.1f;
            table[0, 1, 3] = 6f;
            table[0, 1, 4] = 5.9f;
            table[0, 1, 5] = 5.4f;
            table[0, 2, 0] = 19f;
            table[0, 2, 1] = 4.6f;
            table[0, 2, 2] = 4.5f;
            table[0, 2, 3] = 4.4f;
            table[0, 2, 4] = 4.3f;
            table[0, 2, 5] = 3.9f;
            table[0, 3, 0] = 22f;
            table[0, 3, 1] = 3f;
            table[0, 3, 2] = 2.9f;
            table[0, 3, 3] = 2.8f;
            table[0, 3, 4] = 2.6f;
            table[0, 3, 5] = 2.3f;
            // Slab 1 has the same headers as slab 0. Only [1,0,0] and the body values differ, and
            // each of those body values is larger than the one at the same position in slab 0.
            table[1, 0, 0] = 25f;
            table[1, 0, 1] = 25f;
            table[1, 0, 2] = 30f;
            table[1, 0, 3] = 35f;
            table[1, 0, 4] = 40f;
            table[1, 0, 5] = 46f;
            table[1, 1, 0] = 16f;
            table[1, 1, 1] = 7.2f;
            table[1, 1, 2] = 7.1f;
            table[1, 1, 3] = 6.9f;
            table[1, 1, 4] = 6.8f;
            table[1, 1, 5] = 6.3f;
            table[1, 2, 0] = 19f;
            table[1, 2, 1] = 5.6f;
            table[1, 2, 2] = 5.5f;
            table[1, 2, 3] = 5.4f;
            table[1, 2, 4] = 5.1f;
            table[1, 2, 5] = 4.8f;
            table[1, 3, 0] = 22f;
            table[1, 3, 1] = 3.9f;
            table[1, 3, 2] = 3.8f;
            table[1, 3, 3] = 3.7f;
            table[1, 3, 4] = 3.5f;
            table[1, 3, 5] = 3.2f;
            table[2, 0, 0] = 27f;
            table[2, 0, 1] = 25f;
            table[2, 0, 2] = 30f;
            table[2, 0, 3] = 35f;
            table[2, 0, 4] = 40f;
            table[2, 0, 5] = 46f;
            table[2, 1, 0] = 16f;
            table[2, 1, 1] = 8.1f;
            table[2, 1, 2] = 7.9f;
            table[2, 1, 3] = 7.6f;
            table[2, 1, 4] = 7.2f;
            table[2, 1, 5] = 6.3f;
            table[2, 2, 0] = 19f;
            table[2, 2, 1] = 6.5f;
            table[2, 2, 2] = 6.4f;
            table[2, 2, 3] = 6.2f;
            table[2, 2, 4] = 6f;
            table[2, 2, 5] = 5.7f;
            table[2, 3, 0] = 22f;
            table[2, 3, 1] = 4.8f;
            table[2, 3, 2] = 4.7f;
            table[2, 3, 3] = 4.6f;
            table[2, 3, 4] = 4.4f;
            table[2, 3, 5] = 4.1f;
            table[3, 0, 0] = 29f;
            table[3, 0, 1] = 25f;
            table[3, 0, 2] = 30f;
            table[3, 0, 3] = 35f;
            table[3, 0, 4] = 40f;
            table[3, 0, 5] = 46f;
            table[3, 1, 0] = 16f;
            table[3, 1, 1] = 8.1f;
            table[3, 1, 2] = 7.9f;
            table[3, 1, 3] = 7.6f;
            table[3, 1, 4] = 7.2f;
            table[3, 1, 5] = 6.3f;
            table[3, 2, 0] = 19f;
            table[3, 2, 1] = 7.4f;
            table[3, 2, 2] = 7.3f;
            table[3, 2, 3] = 7.2f;
            table[3, 2, 4] = 6.9f;
            table[3, 2, 5] = 6.6f;
            table[3, 3, 0] = 22f;
            table[3, 3, 1] = 5.7f;
            table[3, 3, 2] = 5.6f;
            table[3, 3, 3] = 5.5f;
            table[3, 3, 4] = 5.3f;
            table[3, 3, 5] = 5.1f;
            // The body values in slab 4 match slab 3 cell for cell. Only the header cell at
            // [4,0,0] differs.
            table[4, 0, 0] = 32f;
            table[4, 0, 1] = 25f;
            table[4, 0, 2] = 30f;
            table[4, 0, 3] = 35f;
            table[4, 0, 4] = 40f;
            table[4, 0, 5] = 46f;
            table[4, 1, 0] = 16f;
            table[4, 1, 1] = 8.1f;
            table[4, 1, 2] = 7.9f;
            table[4, 1, 3] = 7.6f;
            table[4, 1, 4] = 7.2f;
            table[4, 1, 5] = 6.3f;
            table[4, 2, 0] = 19f;
            table[4, 2, 1] = 7.4f;
            table[4, 2, 2] = 7.3f;
            table[4, 2, 3] = 7.2f;
            table[4, 2, 4] = 6.9f;
            table[4, 2, 5] = 6.6f;
            table[4, 3, 0] = 22f;
            table[4, 3, 1] = 5.7f;
            table[4, 3, 2] = 5.6f;
            table[4, 3, 3] = 5.5f;
            table[4, 3, 4] = 5.3f;
            table[4, 3, 5] = 5.1f;
            // Assigning Data after all 120 writes means the inherited member never exposes a
            // partly filled grid.
            Data = table;
        }
    }
}
