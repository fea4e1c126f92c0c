/*
 * Builds a fixed three-dimensional lookup table of nullable floats and hands it to the `TableBase`
 * base through its `Data` member, with a source note in `Comment`. The constructor fills a local
 * 5×4×6 array cell by cell, then assigns it once, so the table is complete when construction ends.
 * All 120 cells are set. The five outer slabs differ only in cell `[i,0,0]`, which takes the
 * values 23, 25, 27, 29 and 32 as `i` goes from 0 to 4.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_71PE1E5_8xS_71PT1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_71PE1E5_8xS_71PT1E5()
        {
            // Records where the figures came from. It is descriptive text only, and nothing in
            // this constructor reads it back.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The dimensions are 5 slabs, 4 rows and 6 columns. A `float?` element starts as null,
            // so any cell left unassigned, for example after widening a dimension, would stay null
            // rather than zero.
            float?[,,] ret = new float?[5,4,6];
            // Row 0 of each slab holds a leading value that changes per slab, followed by 25, 30,
            // 35, 40 and 46 in columns 1 to 5. These five are identical in every slab.
            ret[0,0,0] = 23f;
            ret[0,0,1] = 25f;
            ret[0,0,2] = 30f;
            ret[0,0,3] = 35f;
            ret[0,0,4] = 40f;
            ret[0,0,5] = 46f;
            // Rows 1 to 3 start with 16, 19 and 22 in column 0. Their columns 1 to 5 fall from
            // left to right; row 1 goes from 8.1 down to 6.3.
            ret[0,1,0] = 16f;
            ret[0,1,1] = 8.1f;
            ret[0,1,2] = 7.9f;
            ret[0,1,3] = 7.6f;
            ret[0,1,4] = 7.2f;
            ret[0,1,5] = 6.3f;
            ret[0,2,0] = 19f;
            ret[0,2,1] = 8.5f;
            ret[0,2,2] = 8.3f;
            ret[0,2,3] = 8f;
            ret[0,2,4] = 7.5f;
            ret[0,2,5] = 6.6f;
            ret[0,3,0] = 22f;
            ret[0,3,1] = 9f;
            ret[0,3,2] = 8.7f;
            ret[0,3,3] = 8.3f;
            ret[0,3,4] = 7.8f;
            ret[0,3,5] = 6.8f;
            // Slab 1 repeats slab 0 except for `[1,0,0]`, which is 25 instead of 23.
            ret[1,0,0] = 25f;
            ret[1,0,1] = 25f;
            ret[1,0,2] = 30f;
            ret[1,0,3] = 35f;
            ret[1,0,4] = 40f;
            ret[1,0,5] = 46f;
            ret[1,1,0] = 16f;
            ret[1,1,1] = 8.1f;
            ret[1,1,2] = 7.9f;
            ret[1,1,3] = 7.6f;
            ret[1,1,4] = 7.2f;
            ret[1,1,5] = 6.3f;
            ret[1,2,0] = 19f;
            ret[1,2,1] = 8.5f;
            ret[1,2,2] = 8.3f;
            ret[1,2,3] = 8f;
            ret[1,2,4] = 7.5f;
            ret[1,2,5] = 6.6f;
            ret[1,3,0] = 22f;
            ret[1,3,1] = 9f;
            ret[1,3,2] = 8.7f;
            ret[1,3,3] = 8.3f;
            ret[1,3,4] = 7.8f;
            ret[1,3,5] = 6.8f;
            ret[2,0,0] = 27f;
            ret[2,0,1] = 25f;
            ret[2,0,2] = 30f;
            ret[2,0,3] = 35f;
            ret[2,0,4] = 40f;
            ret[2,0,5] = 46f;
            ret[2,1,0] = 16f;
            ret[2,1,1] = 8.1f;
            ret[2,1,2] = 7.9f;
            ret[2,1,3] = 7.6f;
            ret[2,1,4] = 7.2f;
            ret[2,1,5] = 6.3f;
            ret[2,2,0] = 19f;
            ret[2,2,1] = 8.5f;
            ret[2,2,2] = 8.3f;
            ret[2,2,3] = 8f;
            ret[2,2,4] = 7.5f;
            ret[2,2,5] = 6.6f;
            ret[2,3,0] = 22f;
            ret[2,3,1] = 9f;
            ret[2,3,2] = 8.7f;
            ret[2,3,3] = 8.3f;
            ret[2,3,4] = 7.8f;
            ret[2,3,5] = 6.8f;
            ret[3,0,0] = 29f;
            ret[3,0,1] = 25f;
            ret[3,0,2] = 30f;
            ret[3,0,3] = 35f;
            ret[3,0,4] = 40f;
            ret[3,0,5] = 46f;
            ret[3,1,0] = 16f;
            ret[3,1,1] = 8.1f;
            ret[3,1,2] = 7.9f;
            ret[3,1,3] = 7.6f;
            ret[3,1,4] = 7.2f;
            ret[3,1,5] = 6.3f;
            ret[3,2,0] = 19f;
            ret[3,2,1] = 8.5f;
            ret[3,2,2] = 8.3f;
            ret[3,2,3] = 8f;
            ret[3,2,4] = 7.5f;
            ret[3,2,5] = 6.6f;
            ret[3,3,0] = 22f;
            ret[3,3,1] = 9f;
            ret[3,3,2] = 8.7f;
            ret[3,3,3] = 8.3f;
            ret[3,3,4] = 7.8f;
            ret[3,3,5] = 6.8f;
            // The last slab has the largest leading value, 32. Its remaining 23 cells equal those
            // of every other slab.
            ret[4,0,0] = 32f;
            ret[4,0,1] = 25f;
            ret[4,0,2] = 30f;
            ret[4,0,3] = 35f;
            ret[4,0,4] = 40f;
            ret[4,0,5] = 46f;
            ret[4,1,0] = 16f;
            ret[4,1,1] = 8.1f;
            ret[4,1,2] = 7.9f;
            ret[4,1,3] = 7.6f;
            ret[4,1,4] = 7.2f;
            ret[4,1,5] = 6.3f;
            ret[4,2,0] = 19f;
            ret[4,2,1] = 8.5f;
            ret[4,2,2] = 8.3f;
            ret[4,2,3] = 8f;
            ret[4,2,4] = 7.5f;
            ret[4,2,5] = 6.6f;
            ret[4,3,0] = 22f;
            ret[4,3,1] = 9f;
            ret[4,3,2] = 8.7f;
            ret[4,3,3] = 8.3f;
            ret[4,3,4] = 7.8f;
            ret[4,3,5] = 6.8f;
            // The base receives the table only after every cell is written.
            Data = ret;
        }
    }
}
