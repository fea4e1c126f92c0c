/*
 * Fills a 5 by 4 by 6 grid of nullable floats with constants and passes it to the inherited Data
 * property, with a source note in Comment. The layout matches the sibling table in this namespace.
 * In each slice, row 0 lists the column headers 25 to 46, column 0 lists the row headers 16, 19
 * and 22, and the corner [slice, 0, 0] holds 23, 25, 27, 29 or 32. Only the body values differ
 * between the two tables. Row 1 of slices 2 to 4 is identical in both, while slices 0 and 1 and
 * rows 2 and 3 diverge.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Like its sibling, it adds no members and relies on TableBase for everything it exposes.
    /// </summary>
    class SensibleHeatCapacityU_100PE1E5_8xS_36PF1E5x3 : TableBase
    {
        #region Constructor

        /// <summary>
        /// Every one of the 120 cells is assigned a literal, so despite the nullable element type,
        /// no null reaches Data.
        /// </summary>
        public SensibleHeatCapacityU_100PE1E5_8xS_36PF1E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            float?[,,] dataArray = new float?[5, 4, 6];
            // The corner value 23 marks slice 0. Rows and columns are looked up by the headers
            // stored in row 0 and column 0, not by position alone.
            dataArray[0, 0, 0] = 23;
            dataArray[0, 0, 1] = 25;
            dataArray[0, 0, 2] = 30;
            dataArray[0, 0, 3] = 35;
            dataArray[0, 0, 4] = 40;
            dataArray[0, 0, 5] = 46;
            dataArray[0, 1, 0] = 16;
            // Columns 1 and 2 hold the same value in every body row of every slice, here 10.5 and
            // 10.5. Where the sibling table has 9.1 at this cell, this one has 10.5.
            dataArray[0, 1, 1] = 10.5f;
            dataArray[0, 1, 2] = 10.5f;
            dataArray[0, 1, 3] = 10.1f;
            dataArray[0, 1, 4] = 10.1f;
            dataArray[0, 1, 5] = 7.4f;
            dataArray[0, 2, 0] = 19;
            dataArray[0, 2, 1] = 7.4f;
            dataArray[0, 2, 2] = 7.4f;
            dataArray[0, 2, 3] = 7.3f;
            dataArray[0, 2, 4] = 7;
            dataArray[0, 2, 5] = 5.8f;
            // Row header 22 gives the lowest body values in this slice: 4.5, 4.5, 4.3, 4, 3.
            dataArray[0, 3, 0] = 22;
            dataArray[0, 3, 1] = 4.5f;
            dataArray[0, 3, 2] = 4.5f;
            dataArray[0, 3, 3] = 4.3f;
            dataArray[0, 3, 4] = 4;
            dataArray[0, 3, 5] = 3;
            // Slice 1 starts with corner 25. Its column headers in cells [1, 0, 1] to [1, 0, 5]
            // repeat those of slice 0 exactly.
            dataArray[1, 0, 0] = 25;
            dataArray[1, 0, 1] = 25;
            dataArray[1, 0, 2] = 30;
            dataArray[1, 0, 3] = 35;
            dataArray[1, 0, 4] = 40;
            dataArray[1, 0, 5] = 46;
            dataArray[1, 1, 0] = 16;
            dataArray[1, 1, 1] = 11.8f;
            dataArray[1, 1, 2] = 11.8f;
            dataArray[1, 1, 3] = 11.3f;
            dataArray[1, 1, 4] = 10.5f;
            dataArray[1, 1, 5] = 7.7f;
            dataArray[1, 2, 0] = 19;
            dataArray[1, 2, 1] = 9.6f;
            dataArray[1, 2, 2] = 9.6f;
            dataArray[1, 2, 3] = 9.4f;
            dataArray[1, 2, 4] = 9.2f;
            dataArray[1, 2, 5] = 8;
            dataArray[1, 3, 0] = 22;
            dataArray[1, 3, 1] = 6.7f;
            dataArray[1, 3, 2] = 6.7f;
            dataArray[1, 3, 3] = 6.4f;
            dataArray[1, 3, 4] = 6.2f;
            dataArray[1, 3, 5] = 5.1f;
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
            // Worked read: cell [2, 2, 3] = 11.8 is the body value for corner 27, row header 19
            // and column header 35. The sibling table holds 10 there.
            dataArray[2, 2, 1] = 12.1f;
            dataArray[2, 2, 2] = 12.1f;
            dataArray[2, 2, 3] = 11.8f;
            dataArray[2, 2, 4] = 11.6f;
            dataArray[2, 2, 5] = 8.5f;
            dataArray[2, 3, 0] = 22;
            dataArray[2, 3, 1] = 9;
            dataArray[2, 3, 2] = 9;
            dataArray[2, 3, 3] = 8.7f;
            dataArray[2, 3, 4] = 8.6f;
            dataArray[2, 3, 5] = 7.3f;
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
            // In this slice, row 19 (13.2) exceeds row 16 (12.4) at column header 25. Values here
            // do not always fall from row 1 to row 3.
            dataArray[3, 2, 1] = 13.2f;
            dataArray[3, 2, 2] = 13.2f;
            dataArray[3, 2, 3] = 12.7f;
            dataArray[3, 2, 4] = 11.8f;
            dataArray[3, 2, 5] = 8.6f;
            dataArray[3, 3, 0] = 22;
            dataArray[3, 3, 1] = 11.2f;
            dataArray[3, 3, 2] = 11.2f;
            dataArray[3, 3, 3] = 11;
            dataArray[3, 3, 4] = 10.9f;
            dataArray[3, 3, 5] = 9.4f;
            // The final slice uses corner 32, a step of 3 from the previous corner rather than 2.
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
            dataArray[4, 2, 1] = 13.4f;
            dataArray[4, 2, 2] = 13.4f;
            dataArray[4, 2, 3] = 12.9f;
            dataArray[4, 2, 4] = 12;
            dataArray[4, 2, 5] = 8.8f;
            dataArray[4, 3, 0] = 22;
            dataArray[4, 3, 1] = 11.4f;
            dataArray[4, 3, 2] = 11.4f;
            dataArray[4, 3, 3] = 11.1f;
            dataArray[4, 3, 4] = 11;
            dataArray[4, 3, 5] = 9.5f;
            // Data is set once, after the last cell is written, so it receives the complete grid.
            Data = dataArray;
        }
        #endregion
    }
}
