/*
 * Holds two fixed lookup tables. Each constructor sets a Comment string, fills a 5 by 4 by 6 grid
 * of nullable floats and hands the finished array to the TableBase Data property. Nothing is read
 * or computed here. All 120 cells in each grid are assigned, so no cell stays null despite the
 * nullable element type. The two classes carry identical values cell for cell and differ only in
 * their names.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Derives from TableBase and adds nothing but the values set in its constructor. Any lookup or
    /// interpolation over Data happens in the base class or its callers, not here.
    /// </summary>
    internal class CoolingCapacityPerformanceU_71PE1E5_8xS_36PN1E5x2 : TableBase
    {
        public CoolingCapacityPerformanceU_71PE1E5_8xS_36PN1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // This allocation fixes the index ranges: the first index runs 0 to 4, the second 0 to
            // 3 and the third 0 to 5. Indexing Data past these bounds throws
            // IndexOutOfRangeException. Adding a row or column means changing these sizes and
            // assigning the new cells, or they read as null.
            float?[,,] data = new float?[5, 4, 6];
            // Row 0 of each slice is laid out differently from rows 1 to 3. Cell [i,0,0] changes
            // from slice to slice: 23, 25, 27, 29 and 32 for i = 0 to 4. Cells [i,0,1] to [i,0,5]
            // repeat 25, 30, 35, 40, 46 in every slice.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Rows 1 to 3 start with 16, 19 and 22 in column 0. Their columns 1 to 5 fall from
            // left to right; row 1, for example, goes 8.1, 7.9, 7.6, 7.2, 6.3. Each column rises
            // from row 1 to row 3; column 1, for example, goes 8.1, 8.5, 9.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 8.1f;
            data[0, 1, 2] = 7.9f;
            data[0, 1, 3] = 7.6f;
            data[0, 1, 4] = 7.2f;
            data[0, 1, 5] = 6.3f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 8.5f;
            data[0, 2, 2] = 8.3f;
            data[0, 2, 3] = 8;
            data[0, 2, 4] = 7.5f;
            data[0, 2, 5] = 6.6f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 9;
            data[0, 3, 2] = 8.7f;
            data[0, 3, 3] = 8.3f;
            data[0, 3, 4] = 7.8f;
            data[0, 3, 5] = 6.8f;
            // Apart from the corner cell, this slice and each later one repeat slice 0 value for
            // value. A lookup that varies only the first index therefore gets the same interior
            // numbers. Each slice is written separately, so changing one leaves the others
            // untouched.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 8.1f;
            data[1, 1, 2] = 7.9f;
            data[1, 1, 3] = 7.6f;
            data[1, 1, 4] = 7.2f;
            data[1, 1, 5] = 6.3f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 8.5f;
            data[1, 2, 2] = 8.3f;
            data[1, 2, 3] = 8;
            data[1, 2, 4] = 7.5f;
            data[1, 2, 5] = 6.6f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 9;
            data[1, 3, 2] = 8.7f;
            data[1, 3, 3] = 8.3f;
            data[1, 3, 4] = 7.8f;
            data[1, 3, 5] = 6.8f;
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 8.1f;
            data[2, 1, 2] = 7.9f;
            data[2, 1, 3] = 7.6f;
            data[2, 1, 4] = 7.2f;
            data[2, 1, 5] = 6.3f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 8.5f;
            data[2, 2, 2] = 8.3f;
            data[2, 2, 3] = 8;
            data[2, 2, 4] = 7.5f;
            data[2, 2, 5] = 6.6f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 9;
            data[2, 3, 2] = 8.7f;
            data[2, 3, 3] = 8.3f;
            data[2, 3, 4] = 7.8f;
            data[2, 3, 5] = 6.8f;
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 8.1f;
            data[3, 1, 2] = 7.9f;
            data[3, 1, 3] = 7.6f;
            data[3, 1, 4] = 7.2f;
            data[3, 1, 5] = 6.3f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 8.5f;
            data[3, 2, 2] = 8.3f;
            data[3, 2, 3] = 8;
            data[3, 2, 4] = 7.5f;
            data[3, 2, 5] = 6.6f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 9;
            data[3, 3, 2] = 8.7f;
            data[3, 3, 3] = 8.3f;
            data[3, 3, 4] = 7.8f;
            data[3, 3, 5] = 6.8f;
            // This is the last slice. Its corner cell of 32 breaks the step of 2 seen in 23, 25,
            // 27 and 29.
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 8.1f;
            data[4, 1, 2] = 7.9f;
            data[4, 1, 3] = 7.6f;
            data[4, 1, 4] = 7.2f;
            data[4, 1, 5] = 6.3f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 8.5f;
            data[4, 2, 2] = 8.3f;
            data[4, 2, 3] = 8;
            data[4, 2, 4] = 7.5f;
            data[4, 2, 5] = 6.6f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 9;
            data[4, 3, 2] = 8.7f;
            data[4, 3, 3] = 8.3f;
            data[4, 3, 4] = 7.8f;
            data[4, 3, 5] = 6.8f;
            // Data is assigned only after every cell is filled, so the base class never receives a
            // partly built grid from this constructor.
            Data = data;
        }
    }

    /// <summary>
    /// This second table has the same shape as the class above and the same values cell for cell.
    /// The two arrays are built independently, so a change to one is not reflected in the other.
    /// </summary>
    internal class CoolingCapacityPerformanceU_71PE1E5_8xS_36PT1E5x2 : TableBase
    {
        public CoolingCapacityPerformanceU_71PE1E5_8xS_36PT1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // This is the same 5 by 4 by 6 allocation as above, so both tables share the same
            // index ranges.
            float?[,,] data = new float?[5, 4, 6];
            // Row 0 again holds the per-slice corner value, 23 here, followed by 25, 30, 35, 40
            // and 46.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 8.1f;
            data[0, 1, 2] = 7.9f;
            data[0, 1, 3] = 7.6f;
            data[0, 1, 4] = 7.2f;
            data[0, 1, 5] = 6.3f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 8.5f;
            data[0, 2, 2] = 8.3f;
            data[0, 2, 3] = 8;
            data[0, 2, 4] = 7.5f;
            data[0, 2, 5] = 6.6f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 9;
            data[0, 3, 2] = 8.7f;
            data[0, 3, 3] = 8.3f;
            data[0, 3, 4] = 7.8f;
            data[0, 3, 5] = 6.8f;
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 8.1f;
            data[1, 1, 2] = 7.9f;
            data[1, 1, 3] = 7.6f;
            data[1, 1, 4] = 7.2f;
            data[1, 1, 5] = 6.3f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 8.5f;
            data[1, 2, 2] = 8.3f;
            data[1, 2, 3] = 8;
            data[1, 2, 4] = 7.5f;
            data[1, 2, 5] = 6.6f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 9;
            data[1, 3, 2] = 8.7f;
            data[1, 3, 3] = 8.3f;
            data[1, 3, 4] = 7.8f;
            data[1, 3, 5] = 6.8f;
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 8.1f;
            data[2, 1, 2] = 7.9f;
            data[2, 1, 3] = 7.6f;
            data[2, 1, 4] = 7.2f;
            data[2, 1, 5] = 6.3f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 8.5f;
            data[2, 2, 2] = 8.3f;
            data[2, 2, 3] = 8;
            data[2, 2, 4] = 7.5f;
            data[2, 2, 5] = 6.6f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 9;
            data[2, 3, 2] = 8.7f;
            data[2, 3, 3] = 8.3f;
            data[2, 3, 4] = 7.8f;
            data[2, 3, 5] = 6.8f;
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 8.1f;
            data[3, 1, 2] = 7.9f;
            data[3, 1, 3] = 7.6f;
            data[3, 1, 4] = 7.2f;
            data[3, 1, 5] = 6.3f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 8.5f;
            data[3, 2, 2] = 8.3f;
            data[3, 2, 3] = 8;
            data[3, 2, 4] = 7.5f;
            data[3, 2, 5] = 6.6f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 9;
            data[3, 3, 2] = 8.7f;
            data[3, 3, 3] = 8.3f;
            data[3, 3, 4] = 7.8f;
            data[3, 3, 5] = 6.8f;
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 8.1f;
            data[4, 1, 2] = 7.9f;
            data[4, 1, 3] = 7.6f;
            data[4, 1, 4] = 7.2f;
            data[4, 1, 5] = 6.3f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 8.5f;
            data[4, 2, 2] = 8.3f;
            data[4, 2, 3] = 8;
            data[4, 2, 4] = 7.5f;
            data[4, 2, 5] = 6.6f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 9;
            data[4, 3, 2] = 8.7f;
            data[4, 3, 3] = 8.3f;
            data[4, 3, 4] = 7.8f;
            data[4, 3, 5] = 6.8f;
            // As in the first class, Data is assigned only once the whole grid is in place.
            Data = data;
        }
    }
}
