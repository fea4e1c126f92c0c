/*
 * Builds a fixed three-dimensional grid of nullable floats and hands it to the Data member
 * inherited through TableBase, along with a source label in Comment; no input is read and nothing
 * is computed. The grid is 5 slices by 4 rows by 6 columns, and all 120 cells are written
 * explicitly, so none is left null. In every slice, row 0 and column 0 hold edge values, and the 3
 * by 5 block behind them holds the slice's own figures. How cells are looked up or interpolated is
 * decided by TableBase, not here.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields or methods of its own, so everything a caller reads comes from the
    /// members set in the constructor.
    /// </summary>
    internal class SensibleHeatCapacityU_71PE1E5_8xS_71PF1E5 : TableBase
    {
        /// <summary>
        /// Allocates a new array on every construction, so two instances never share one grid
        /// object through this code.
        /// </summary>
        public SensibleHeatCapacityU_71PE1E5_8xS_71PF1E5()
        {
            // Plain text describing where the figures came from; no line below reads it.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Index order is [slice, row, column] with bounds [5, 4, 6]; any index outside these
            // bounds would throw IndexOutOfRangeException while the object is being built.
            float?[,,] newData = new float?[5, 4, 6];
            // Cell [i,0,0] is the only edge cell that changes between slices (23, 25, 27, 29, 32
            // for slices 0 to 4), while cells [i,0,1] to [i,0,5] repeat 25, 30, 35, 40, 46 in
            // every slice.
            newData[0, 0, 0] = 23f;
            newData[0, 0, 1] = 25f;
            newData[0, 0, 2] = 30f;
            newData[0, 0, 3] = 35f;
            newData[0, 0, 4] = 40f;
            newData[0, 0, 5] = 46f;
            // Column 0 of rows 1 to 3 holds 16, 19 and 22 in every slice; in each row, the figures
            // in columns 1 to 5 fall or stay level from left to right, e.g. 6.1 down to 5.2 here.
            newData[0, 1, 0] = 16f;
            newData[0, 1, 1] = 6.1f;
            newData[0, 1, 2] = 6f;
            newData[0, 1, 3] = 5.8f;
            newData[0, 1, 4] = 5.6f;
            newData[0, 1, 5] = 5.2f;
            newData[0, 2, 0] = 19f;
            newData[0, 2, 1] = 4.5f;
            newData[0, 2, 2] = 4.4f;
            newData[0, 2, 3] = 4.3f;
            newData[0, 2, 4] = 4f;
            newData[0, 2, 5] = 3.8f;
            newData[0, 3, 0] = 22f;
            newData[0, 3, 1] = 3f;
            newData[0, 3, 2] = 2.8f;
            newData[0, 3, 3] = 2.7f;
            newData[0, 3, 4] = 2.6f;
            newData[0, 3, 5] = 2.3f;
            // Slice 1 keeps the same edge values except [1,0,0] = 25, and each of its figures is
            // higher than slice 0's at the same position, e.g. [1,1,1] = 7 against [0,1,1] = 6.1.
            newData[1, 0, 0] = 25f;
            newData[1, 0, 1] = 25f;
            newData[1, 0, 2] = 30f;
            newData[1, 0, 3] = 35f;
            newData[1, 0, 4] = 40f;
            newData[1, 0, 5] = 46f;
            newData[1, 1, 0] = 16f;
            newData[1, 1, 1] = 7f;
            newData[1, 1, 2] = 6.9f;
            newData[1, 1, 3] = 6.7f;
            newData[1, 1, 4] = 6.5f;
            newData[1, 1, 5] = 6.1f;
            newData[1, 2, 0] = 19f;
            newData[1, 2, 1] = 5.3f;
            newData[1, 2, 2] = 5.3f;
            newData[1, 2, 3] = 5.2f;
            newData[1, 2, 4] = 4.9f;
            newData[1, 2, 5] = 4.7f;
            newData[1, 3, 0] = 22f;
            newData[1, 3, 1] = 3.8f;
            newData[1, 3, 2] = 3.7f;
            newData[1, 3, 3] = 3.6f;
            newData[1, 3, 4] = 3.4f;
            newData[1, 3, 5] = 3.1f;
            newData[2, 0, 0] = 27f;
            newData[2, 0, 1] = 25f;
            newData[2, 0, 2] = 30f;
            newData[2, 0, 3] = 35f;
            newData[2, 0, 4] = 40f;
            newData[2, 0, 5] = 46f;
            newData[2, 1, 0] = 16f;
            newData[2, 1, 1] = 7.8f;
            newData[2, 1, 2] = 7.8f;
            newData[2, 1, 3] = 7.6f;
            newData[2, 1, 4] = 7.2f;
            newData[2, 1, 5] = 6.3f;
            newData[2, 2, 0] = 19f;
            newData[2, 2, 1] = 6.2f;
            newData[2, 2, 2] = 6.1f;
            newData[2, 2, 3] = 6f;
            newData[2, 2, 4] = 5.8f;
            newData[2, 2, 5] = 5.5f;
            newData[2, 3, 0] = 22f;
            newData[2, 3, 1] = 4.7f;
            newData[2, 3, 2] = 4.6f;
            newData[2, 3, 3] = 4.5f;
            newData[2, 3, 4] = 4.3f;
            newData[2, 3, 5] = 4f;
            newData[3, 0, 0] = 29f;
            newData[3, 0, 1] = 25f;
            newData[3, 0, 2] = 30f;
            newData[3, 0, 3] = 35f;
            newData[3, 0, 4] = 40f;
            newData[3, 0, 5] = 46f;
            newData[3, 1, 0] = 16f;
            newData[3, 1, 1] = 8.1f;
            newData[3, 1, 2] = 7.9f;
            newData[3, 1, 3] = 7.6f;
            newData[3, 1, 4] = 7.2f;
            newData[3, 1, 5] = 6.3f;
            newData[3, 2, 0] = 19f;
            newData[3, 2, 1] = 7.1f;
            newData[3, 2, 2] = 7f;
            newData[3, 2, 3] = 6.9f;
            newData[3, 2, 4] = 6.7f;
            newData[3, 2, 5] = 6.4f;
            newData[3, 3, 0] = 22f;
            newData[3, 3, 1] = 5.6f;
            newData[3, 3, 2] = 5.5f;
            newData[3, 3, 3] = 5.3f;
            newData[3, 3, 4] = 5.2f;
            newData[3, 3, 5] = 4.8f;
            // Slice 4 differs from slice 3 only in [4,0,0] (32 against 29); every other cell
            // repeats slice 3 exactly.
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
            newData[4, 2, 1] = 7.1f;
            newData[4, 2, 2] = 7f;
            newData[4, 2, 3] = 6.9f;
            newData[4, 2, 4] = 6.7f;
            newData[4, 2, 5] = 6.4f;
            newData[4, 3, 0] = 22f;
            newData[4, 3, 1] = 5.6f;
            newData[4, 3, 2] = 5.5f;
            newData[4, 3, 3] = 5.3f;
            newData[4, 3, 4] = 5.2f;
            newData[4, 3, 5] = 4.8f;
            // Data is assigned only after the last cell is written, so it never receives a partly
            // filled grid from this constructor.
            Data = newData;
        }
    }
}
