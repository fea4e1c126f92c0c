/*
 * Fills a grid with the same shape, index order and edge values as
 * SensibleHeatCapacityU_71PE1E5_8xS_71PF1E5 and stores it in Data, with the same source label in
 * Comment. The two classes differ only in some of their interior figures. For example, cell
 * [0,1,1] is 6 here and 6.1 there. Every cell is assigned, so no null reaches Data, and the lookup
 * behavior again lives in TableBase.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members; the grid and label set below are its whole content.
    /// </summary>
    internal class SensibleHeatCapacityU_71PE1E5_8xS_71PK1E5 : TableBase
    {
        /// <summary>
        /// Runs in one pass with no input, so every instance ends up with identical values in a new
        /// array.
        /// </summary>
        public SensibleHeatCapacityU_71PE1E5_8xS_71PK1E5()
        {
            // Descriptive text only; the figures below do not depend on it.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Bounds are [5, 4, 6] as [slice, row, column]; the assignments below write each of
            // the 120 positions once.
            float?[,,] newData = new float?[5, 4, 6];
            // Row 0 of every slice holds a per-slice value in column 0 (23 here) and then 25, 30,
            // 35, 40, 46 in columns 1 to 5.
            newData[0, 0, 0] = 23f;
            newData[0, 0, 1] = 25f;
            newData[0, 0, 2] = 30f;
            newData[0, 0, 3] = 35f;
            newData[0, 0, 4] = 40f;
            newData[0, 0, 5] = 46f;
            // Rows 1 to 3 begin with 16, 19 and 22, and the figures after them never rise from
            // left to right, e.g. 6 down to 5.1 in this row.
            newData[0, 1, 0] = 16f;
            newData[0, 1, 1] = 6f;
            newData[0, 1, 2] = 5.9f;
            newData[0, 1, 3] = 5.7f;
            newData[0, 1, 4] = 5.5f;
            newData[0, 1, 5] = 5.1f;
            newData[0, 2, 0] = 19f;
            newData[0, 2, 1] = 4.5f;
            newData[0, 2, 2] = 4.4f;
            newData[0, 2, 3] = 4.3f;
            newData[0, 2, 4] = 4f;
            newData[0, 2, 5] = 3.8f;
            newData[0, 3, 0] = 22f;
            newData[0, 3, 1] = 3.2f;
            newData[0, 3, 2] = 3.1f;
            newData[0, 3, 3] = 2.9f;
            newData[0, 3, 4] = 2.7f;
            newData[0, 3, 5] = 2.4f;
            // Every figure in slice 1 is higher than the figure at the same position in slice 0,
            // e.g. [1,3,1] = 3.9 against [0,3,1] = 3.2.
            newData[1, 0, 0] = 25f;
            newData[1, 0, 1] = 25f;
            newData[1, 0, 2] = 30f;
            newData[1, 0, 3] = 35f;
            newData[1, 0, 4] = 40f;
            newData[1, 0, 5] = 46f;
            newData[1, 1, 0] = 16f;
            newData[1, 1, 1] = 6.8f;
            newData[1, 1, 2] = 6.7f;
            newData[1, 1, 3] = 6.5f;
            newData[1, 1, 4] = 6.3f;
            newData[1, 1, 5] = 5.9f;
            newData[1, 2, 0] = 19f;
            newData[1, 2, 1] = 5.3f;
            newData[1, 2, 2] = 5.2f;
            newData[1, 2, 3] = 5.1f;
            newData[1, 2, 4] = 4.8f;
            newData[1, 2, 5] = 4.6f;
            newData[1, 3, 0] = 22f;
            newData[1, 3, 1] = 3.9f;
            newData[1, 3, 2] = 3.8f;
            newData[1, 3, 3] = 3.7f;
            newData[1, 3, 4] = 3.5f;
            newData[1, 3, 5] = 3.2f;
            newData[2, 0, 0] = 27f;
            newData[2, 0, 1] = 25f;
            newData[2, 0, 2] = 30f;
            newData[2, 0, 3] = 35f;
            newData[2, 0, 4] = 40f;
            newData[2, 0, 5] = 46f;
            newData[2, 1, 0] = 16f;
            newData[2, 1, 1] = 7.5f;
            newData[2, 1, 2] = 7.4f;
            newData[2, 1, 3] = 7.3f;
            newData[2, 1, 4] = 7.1f;
            newData[2, 1, 5] = 6.3f;
            newData[2, 2, 0] = 19f;
            newData[2, 2, 1] = 6.1f;
            newData[2, 2, 2] = 6f;
            newData[2, 2, 3] = 5.9f;
            newData[2, 2, 4] = 5.6f;
            newData[2, 2, 5] = 5.3f;
            newData[2, 3, 0] = 22f;
            newData[2, 3, 1] = 4.7f;
            newData[2, 3, 2] = 4.5f;
            newData[2, 3, 3] = 4.4f;
            newData[2, 3, 4] = 4.3f;
            newData[2, 3, 5] = 3.9f;
            newData[3, 0, 0] = 29f;
            newData[3, 0, 1] = 25f;
            newData[3, 0, 2] = 30f;
            newData[3, 0, 3] = 35f;
            newData[3, 0, 4] = 40f;
            newData[3, 0, 5] = 46f;
            // Row 1 of slice 3 (8.1 to 6.3) matches the same row in the other class, while rows 2
            // and 3 are lower here, e.g. [3,2,1] = 6.9 against 7.1.
            newData[3, 1, 0] = 16f;
            newData[3, 1, 1] = 8.1f;
            newData[3, 1, 2] = 7.9f;
            newData[3, 1, 3] = 7.6f;
            newData[3, 1, 4] = 7.2f;
            newData[3, 1, 5] = 6.3f;
            newData[3, 2, 0] = 19f;
            newData[3, 2, 1] = 6.9f;
            newData[3, 2, 2] = 6.8f;
            newData[3, 2, 3] = 6.6f;
            newData[3, 2, 4] = 6.4f;
            newData[3, 2, 5] = 6f;
            newData[3, 3, 0] = 22f;
            newData[3, 3, 1] = 5.5f;
            newData[3, 3, 2] = 5.3f;
            newData[3, 3, 3] = 5.2f;
            newData[3, 3, 4] = 5f;
            newData[3, 3, 5] = 4.6f;
            // Slice 4 repeats slice 3 in every cell except [4,0,0], which is 32 instead of 29.
            newData[4, 0, 0] = 32f;
            newData[4, 0, 1] = 25f;
            newData[4, 0, 2] = 30f;
            newData[4, 0, 3] = 35f;
            newData[4, 0, 4] = 40f;
            newData[4, 0, 5] = 46f;
            newData[4, 1, 0] = 16f;
            newData[4, 1, 1] = 8.1f;
            newData[4, 1, 2] = 7.9f;
            newData[4, 1, 3] = 7.6f;
            newData[4, 1, 4] = 7.2f;
            newData[4, 1, 5] = 6.3f;
            newData[4, 2, 0] = 19f;
            newData[4, 2, 1] = 6.9f;
            newData[4, 2, 2] = 6.8f;
            newData[4, 2, 3] = 6.6f;
            newData[4, 2, 4] = 6.4f;
            newData[4, 2, 5] = 6f;
            newData[4, 3, 0] = 22f;
            newData[4, 3, 1] = 5.5f;
            newData[4, 3, 2] = 5.3f;
            newData[4, 3, 3] = 5.2f;
            newData[4, 3, 4] = 5f;
            newData[4, 3, 5] = 4.6f;
            // Handing the array over as the final step means Data sees only the finished grid from
            // this constructor.
            Data = newData;
        }
    }
}
