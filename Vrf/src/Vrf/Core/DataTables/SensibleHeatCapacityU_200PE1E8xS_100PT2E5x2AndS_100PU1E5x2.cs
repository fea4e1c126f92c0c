
// ReSharper disable InconsistentNaming
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Holds one fixed 5×4×6 table that is built entirely in the constructor and handed to
    /// TableBase through Comment and Data; the class adds no other state or behaviour.
    /// </summary>
    internal class SensibleHeatCapacityU_200PE1E8xS_100PT2E5x2 : TableBase
    {
        /// <summary>
        /// Writes each of the 120 cells explicitly (24 per slice across 5 slices), so no cell is
        /// left null when the constructor returns, even though the element type is float?.
        /// </summary>
        public SensibleHeatCapacityU_200PE1E8xS_100PT2E5x2()
        {
            // The string is stored as written and is not parsed here.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexes are [slice, row, column]. In each slice, row 0 and column 0 hold header
            // values, and rows 1–3 by columns 1–5 hold 15 data values.
            float?[, ,] data = new float?[5, 4, 6];
            // Cell [i,0,0] is the only header that changes between slices: it is 23, 25, 27, 29
            // and 32 for slices 0 to 4.
            data[0, 0, 0] = 23;
            // Row 0, columns 1–5, holds 25, 30, 35, 40, 46 in every slice of both tables.
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Column 0 of rows 1–3 holds 16, 19, 22 in every slice, and the rest of each row is
            // data. Here the row headed 16 reads 8.5, 8.5, 8.2, 8.1, 6.8 under the columns headed
            // 25 to 46.
            data[0, 1, 0] = 16;
            // In all 30 data rows of both tables, columns 1 and 2 hold the same value, as with 8.5
            // and 8.5 here.
            data[0, 1, 1] = 8.5F;
            data[0, 1, 2] = 8.5F;
            data[0, 1, 3] = 8.2F;
            data[0, 1, 4] = 8.1F;
            data[0, 1, 5] = 6.8F;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 6.3F;
            data[0, 2, 2] = 6.3F;
            data[0, 2, 3] = 6.2F;
            data[0, 2, 4] = 6;
            data[0, 2, 5] = 4.8F;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 4.2F;
            data[0, 3, 2] = 4.2F;
            data[0, 3, 3] = 4.2F;
            data[0, 3, 4] = 3.8F;
            data[0, 3, 5] = 2.8F;

            // Slice 1 keeps the row and column headers and differs only in its corner and its data
            // cells. For example, data[1,2,3] = 7.8 sits in the slice headed 25, the row headed 19
            // and the column headed 35.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 10.2F;
            data[1, 1, 2] = 10.2F;
            data[1, 1, 3] = 9.8F;
            data[1, 1, 4] = 9.7F;
            data[1, 1, 5] = 7.3F;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 8;
            data[1, 2, 2] = 8;
            data[1, 2, 3] = 7.8F;
            data[1, 2, 4] = 7.6F;
            data[1, 2, 5] = 6.3F;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 5.9F;
            data[1, 3, 2] = 5.9F;
            data[1, 3, 3] = 5.6F;
            data[1, 3, 4] = 5.4F;
            data[1, 3, 5] = 4.2F;

            // Within one cell position the values rise from slice to slice. [i,1,1] goes 8.5,
            // 10.2, 11.6, 11.8, 11.9 as the corner goes 23 to 32.
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 11.6F;
            data[2, 1, 2] = 11.6F;
            data[2, 1, 3] = 11.1F;
            data[2, 1, 4] = 10.3F;
            data[2, 1, 5] = 7.6F;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 9.7F;
            data[2, 2, 2] = 9.7F;
            data[2, 2, 3] = 9.4F;
            data[2, 2, 4] = 9.2F;
            data[2, 2, 5] = 7.9F;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 7.6F;
            data[2, 3, 2] = 7.6F;
            data[2, 3, 3] = 7.3F;
            data[2, 3, 4] = 7;
            data[2, 3, 5] = 5.8F;

            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 11.8F;
            data[3, 1, 2] = 11.8F;
            data[3, 1, 3] = 11.3F;
            data[3, 1, 4] = 10.4F;
            data[3, 1, 5] = 7.7F;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 11.3F;
            data[3, 2, 2] = 11.3F;
            data[3, 2, 3] = 11;
            data[3, 2, 4] = 10.8F;
            data[3, 2, 5] = 8.2F;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 9.1F;
            data[3, 3, 2] = 9.1F;
            data[3, 3, 3] = 8.9F;
            data[3, 3, 4] = 8.6F;
            data[3, 3, 5] = 7.3F;

            // Slice 4 is the last slice the array dimension allows. Its corner value, 32, is the
            // largest of the five.
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 11.9F;
            data[4, 1, 2] = 11.9F;
            data[4, 1, 3] = 11.5F;
            data[4, 1, 4] = 10.6F;
            data[4, 1, 5] = 7.8F;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 11.5F;
            data[4, 2, 2] = 11.5F;
            data[4, 2, 3] = 11.1F;
            data[4, 2, 4] = 11;
            data[4, 2, 5] = 8.3F;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 9.3F;
            data[4, 3, 2] = 9.3F;
            data[4, 3, 3] = 9F;
            data[4, 3, 4] = 8.8F;
            data[4, 3, 5] = 7.4F;

            // Data receives the array only after all cells are written, so it never sees a partly
            // filled table.
            Data = data;
        }
    }

    /// <summary>
    /// Has the same layout, comment string and headers as the table above. Only the data cells
    /// differ, and each is higher than the matching cell there, for example [0,1,1] is 9.1 against
    /// 8.5 and [4,3,5] is 8 against 7.4.
    /// </summary>
    internal class SensibleHeatCapacityU_200PE1E8xS_100PU1E5x2 : TableBase
    {
        /// <summary>
        /// Like the first constructor, it fills every cell of all five slices before assigning
        /// Data, so no null cells remain.
        /// </summary>
        public SensibleHeatCapacityU_200PE1E8xS_100PU1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Uses the same dimensions as the first table, so both tables can be indexed with the
            // same [slice, row, column] positions and headers.
            float?[, ,] data = new float?[5, 4, 6];
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 9.1F;
            data[0, 1, 2] = 9.1F;
            data[0, 1, 3] = 8.9F;
            data[0, 1, 4] = 8.7F;
            data[0, 1, 5] = 7.4F;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 6.8F;
            data[0, 2, 2] = 6.8F;
            data[0, 2, 3] = 6.6F;
            data[0, 2, 4] = 6.3F;
            data[0, 2, 5] = 5.1F;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 4.5F;
            data[0, 3, 2] = 4.5F;
            data[0, 3, 3] = 4.4F;
            data[0, 3, 4] = 4;
            data[0, 3, 5] = 3;

            // As in the first table, slice 1 has the corner 25. Here its row headed 16 reads 11,
            // 11, 10.6, 10.4, 7.7.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 11;
            data[1, 1, 2] = 11;
            data[1, 1, 3] = 10.6F;
            data[1, 1, 4] = 10.4F;
            data[1, 1, 5] = 7.7F;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 8.5F;
            data[1, 2, 2] = 8.5F;
            data[1, 2, 3] = 8.2F;
            data[1, 2, 4] = 8.1F;
            data[1, 2, 5] = 6.8F;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 6.2F;
            data[1, 3, 2] = 6.2F;
            data[1, 3, 3] = 6;
            data[1, 3, 4] = 5.7F;
            data[1, 3, 5] = 4.6F;

            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 12.2F;
            data[2, 1, 2] = 12.2F;
            data[2, 1, 3] = 11.7F;
            data[2, 1, 4] = 10.9F;
            data[2, 1, 5] = 8;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 10.3F;
            data[2, 2, 2] = 10.3F;
            data[2, 2, 3] = 10;
            data[2, 2, 4] = 9.9F;
            data[2, 2, 5] = 8.5F;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 8;
            data[2, 3, 2] = 8;
            data[2, 3, 3] = 7.8F;
            data[2, 3, 4] = 7.5F;
            data[2, 3, 5] = 6.2F;

            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 12.4F;
            data[3, 1, 2] = 12.4F;
            data[3, 1, 3] = 11.9F;
            data[3, 1, 4] = 11;
            data[3, 1, 5] = 8.1F;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 12.2F;
            data[3, 2, 2] = 12.2F;
            data[3, 2, 3] = 11.8F;
            data[3, 2, 4] = 11.7F;
            data[3, 2, 5] = 8.6F;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 9.8F;
            data[3, 3, 2] = 9.8F;
            data[3, 3, 3] = 9.5F;
            data[3, 3, 4] = 9.2F;
            data[3, 3, 5] = 7.9F;

            // Slice 4 holds this table's largest data value, 12.5, at [4,1,1] and [4,1,2].
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 12.5F;
            data[4, 1, 2] = 12.5F;
            data[4, 1, 3] = 12.1F;
            data[4, 1, 4] = 11.2F;
            data[4, 1, 5] = 8.2F;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 12.3F;
            data[4, 2, 2] = 12.3F;
            data[4, 2, 3] = 12;
            data[4, 2, 4] = 11.9F;
            data[4, 2, 5] = 8.8F;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 9.9F;
            data[4, 3, 2] = 9.9F;
            data[4, 3, 3] = 9.7F;
            data[4, 3, 4] = 9.4F;
            data[4, 3, 5] = 8;

            // As before, the filled array is assigned last.
            Data = data;
        }
    }
}
