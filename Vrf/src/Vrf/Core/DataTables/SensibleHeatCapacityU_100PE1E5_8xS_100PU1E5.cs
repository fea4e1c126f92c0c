/*
 * Builds one fixed lookup grid of nullable floats in the constructor and hands it to the inherited
 * Data property, along with a source note in Comment. The grid has 5 slices of 4 rows by 6
 * columns. In every slice, row 0 holds the column headers 25, 30, 35, 40 and 46 in columns 1 to 5,
 * and column 0 holds the row headers 16, 19 and 22 in rows 1 to 3. The corner cell [slice, 0, 0]
 * holds the value that tells the slices apart. The 15 remaining cells of each slice hold the value
 * for one row header and column header pair.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no members of its own; what it exposes comes from TableBase, filled in by the
    /// constructor below.
    /// </summary>
    class SensibleHeatCapacityU_100PE1E5_8xS_100PU1E5 : TableBase
    {
        #region Constructor

        /// <summary>
        /// Takes no input. All 120 cells of the 5 by 4 by 6 array are set by literal assignments,
        /// so no cell is left null even though the element type allows it.
        /// </summary>
        public SensibleHeatCapacityU_100PE1E5_8xS_100PU1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            float?[,,] dataArray = new float?[5, 4, 6];
            // Across slices 0 to 4 the corner cells read 23, 25, 27, 29 and 32. They are the only
            // header cells that change between slices, and their spacing is uneven (2, 2, 2, 3),
            // so a slice index cannot be worked out from a fixed step.
            dataArray[0, 0, 0] = 23;
            // Column 0 of row 0 is the corner, not a column header, which is why the headers and
            // body values start at column 1.
            dataArray[0, 0, 1] = 25;
            dataArray[0, 0, 2] = 30;
            dataArray[0, 0, 3] = 35;
            dataArray[0, 0, 4] = 40;
            dataArray[0, 0, 5] = 46;
            // The row headers stay the same in every slice. Worked read: cell [2, 2, 3] = 10 is
            // the body value for corner 27, row header 19 and column header 35.
            dataArray[0, 1, 0] = 16;
            // Columns 1 and 2 carry the same value in every body row of every slice. Along this
            // row the values fall toward column 5: 9.1, 9.1, 8.9, 8.7, 7.4.
            dataArray[0, 1, 1] = 9.1f;
            dataArray[0, 1, 2] = 9.1f;
            dataArray[0, 1, 3] = 8.9f;
            dataArray[0, 1, 4] = 8.7f;
            dataArray[0, 1, 5] = 7.4f;
            dataArray[0, 2, 0] = 19;
            dataArray[0, 2, 1] = 6.8f;
            dataArray[0, 2, 2] = 6.8f;
            dataArray[0, 2, 3] = 6.6f;
            dataArray[0, 2, 4] = 6.3f;
            dataArray[0, 2, 5] = 5.1f;
            dataArray[0, 3, 0] = 22;
            dataArray[0, 3, 1] = 4.5f;
            dataArray[0, 3, 2] = 4.5f;
            dataArray[0, 3, 3] = 4.4f;
            dataArray[0, 3, 4] = 4;
            dataArray[0, 3, 5] = 3;
            // Slice 1 repeats the header layout with corner 25, and only its body values differ
            // from slice 0. For example, row header 16 at column header 25 rises from 9.1 to 11.
            dataArray[1, 0, 0] = 25;
            dataArray[1, 0, 1] = 25;
            dataArray[1, 0, 2] = 30;
            dataArray[1, 0, 3] = 35;
            dataArray[1, 0, 4] = 40;
            dataArray[1, 0, 5] = 46;
            dataArray[1, 1, 0] = 16;
            dataArray[1, 1, 1] = 11;
            dataArray[1, 1, 2] = 11;
            dataArray[1, 1, 3] = 10.6f;
            dataArray[1, 1, 4] = 10.4f;
            dataArray[1, 1, 5] = 7.7f;
            dataArray[1, 2, 0] = 19;
            dataArray[1, 2, 1] = 8.5f;
            dataArray[1, 2, 2] = 8.5f;
            dataArray[1, 2, 3] = 8.2f;
            dataArray[1, 2, 4] = 8.1f;
            dataArray[1, 2, 5] = 6.8f;
            dataArray[1, 3, 0] = 22;
            dataArray[1, 3, 1] = 6.2f;
            dataArray[1, 3, 2] = 6.2f;
            dataArray[1, 3, 3] = 6;
            dataArray[1, 3, 4] = 5.7f;
            dataArray[1, 3, 5] = 4.6f;
            dataArray[2, 0, 0] = 27;
            dataArray[2, 0, 1] = 25;
            dataArray[2, 0, 2] = 30;
            dataArray[2, 0, 3] = 35;
            dataArray[2, 0, 4] = 40;
            dataArray[2, 0, 5] = 46;
            dataArray[2, 1, 0] = 16;
            dataArray[2, 1, 1] = 12.2f;
            dataArray[2, 1, 2] = 12.2f;
            dataArray[2, 1, 3] = 11.7f;
            dataArray[2, 1, 4] = 10.9f;
            dataArray[2, 1, 5] = 8;
            dataArray[2, 2, 0] = 19;
            dataArray[2, 2, 1] = 10.3f;
            dataArray[2, 2, 2] = 10.3f;
            dataArray[2, 2, 3] = 10;
            dataArray[2, 2, 4] = 9.9f;
            dataArray[2, 2, 5] = 8.5f;
            dataArray[2, 3, 0] = 22;
            dataArray[2, 3, 1] = 8;
            dataArray[2, 3, 2] = 8;
            dataArray[2, 3, 3] = 7.8f;
            dataArray[2, 3, 4] = 7.5f;
            dataArray[2, 3, 5] = 6.2f;
            dataArray[3, 0, 0] = 29;
            dataArray[3, 0, 1] = 25;
            dataArray[3, 0, 2] = 30;
            dataArray[3, 0, 3] = 35;
            dataArray[3, 0, 4] = 40;
            dataArray[3, 0, 5] = 46;
            dataArray[3, 1, 0] = 16;
            dataArray[3, 1, 1] = 12.4f;
            dataArray[3, 1, 2] = 12.4f;
            dataArray[3, 1, 3] = 11.9f;
            dataArray[3, 1, 4] = 11;
            dataArray[3, 1, 5] = 8.1f;
            dataArray[3, 2, 0] = 19;
            dataArray[3, 2, 1] = 12.2f;
            dataArray[3, 2, 2] = 12.2f;
            dataArray[3, 2, 3] = 11.8f;
            dataArray[3, 2, 4] = 11.7f;
            dataArray[3, 2, 5] = 8.6f;
            dataArray[3, 3, 0] = 22;
            dataArray[3, 3, 1] = 9.8f;
            dataArray[3, 3, 2] = 9.8f;
            dataArray[3, 3, 3] = 9.5f;
            dataArray[3, 3, 4] = 9.2f;
            dataArray[3, 3, 5] = 7.9f;
            // The corner of the last slice is 32, the one step of 3 in the corner sequence.
            dataArray[4, 0, 0] = 32;
            dataArray[4, 0, 1] = 25;
            dataArray[4, 0, 2] = 30;
            dataArray[4, 0, 3] = 35;
            dataArray[4, 0, 4] = 40;
            dataArray[4, 0, 5] = 46;
            dataArray[4, 1, 0] = 16;
            dataArray[4, 1, 1] = 12.5f;
            dataArray[4, 1, 2] = 12.5f;
            dataArray[4, 1, 3] = 12.1f;
            dataArray[4, 1, 4] = 11.2f;
            dataArray[4, 1, 5] = 8.2f;
            dataArray[4, 2, 0] = 19;
            dataArray[4, 2, 1] = 12.3f;
            dataArray[4, 2, 2] = 12.3f;
            dataArray[4, 2, 3] = 12;
            dataArray[4, 2, 4] = 11.9f;
            dataArray[4, 2, 5] = 8.8f;
            dataArray[4, 3, 0] = 22;
            dataArray[4, 3, 1] = 9.9f;
            dataArray[4, 3, 2] = 9.9f;
            dataArray[4, 3, 3] = 9.7f;
            dataArray[4, 3, 4] = 9.4f;
            dataArray[4, 3, 5] = 8;
            // The array is assigned only after every cell has been set, so Data receives a fully
            // filled grid.
            Data = dataArray;
        }
        #endregion
    }
}
