/*
 * Builds a fixed lookup table in code and passes it to its TableBase base class through the
 * inherited Comment and Data members. Nothing is read or computed at run time. The constructor
 * fills a three-dimensional array of nullable floats cell by cell and assigns it to Data only at
 * the end, so every new instance carries the full table.
 * SensibleHeatCapacityU_100PE1E5_8xS_36PY1E5x3 has the same shape and the same edge values, and
 * differs only in the inner cells.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields of its own, so all of its state lives in the inherited Comment and Data
    /// members.
    /// </summary>
    internal class SensibleHeatCapacityU_100PE1E5_8xS_36PU1E5x3 : TableBase
    {
        public SensibleHeatCapacityU_100PE1E5_8xS_36PU1E5x3()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // The array holds 5 slices of 4 rows by 6 columns, 120 cells in all. Every cell is
            // assigned below, so none stays null even though the element type allows it.
            Nullable<Single>[,,] data = new Nullable<Single>[5, 4, 6];
            // In each slice, column 0 of row 0 holds a value that differs by slice (23, 25, 27, 29
            // and 32 for slices 0 to 4). Columns 1 to 5 of row 0 hold 25, 30, 35, 40 and 46, the
            // same in every slice.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Rows 1 to 3 start with 16, 19 and 22 in column 0, the same in every slice. The five
            // cells after that value never rise from left to right, as in this row: 10.2, 10.2,
            // 9.9, 9.8, 7.4.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 10.2f;
            data[0, 1, 2] = 10.2f;
            data[0, 1, 3] = 9.9f;
            data[0, 1, 4] = 9.8f;
            data[0, 1, 5] = 7.4f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 7.4f;
            data[0, 2, 2] = 7.4f;
            data[0, 2, 3] = 7.1f;
            data[0, 2, 4] = 6.9f;
            data[0, 2, 5] = 5.7f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 4.5f;
            data[0, 3, 2] = 4.5f;
            data[0, 3, 3] = 4.4f;
            data[0, 3, 4] = 4;
            data[0, 3, 5] = 3;

            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            // Columns 1 and 2 hold equal values in every row of every slice, such as 11.8 and 11.8
            // here.
            data[1, 1, 1] = 11.8f;
            data[1, 1, 2] = 11.8f;
            data[1, 1, 3] = 11.3f;
            data[1, 1, 4] = 10.5f;
            data[1, 1, 5] = 7.7f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 9.5f;
            data[1, 2, 2] = 9.5f;
            data[1, 2, 3] = 9.2f;
            data[1, 2, 4] = 9.1f;
            data[1, 2, 5] = 7.7f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 6.6f;
            data[1, 3, 2] = 6.6f;
            data[1, 3, 3] = 6.4f;
            data[1, 3, 4] = 6.2f;
            data[1, 3, 5] = 4.9f;

            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 12.2f;
            data[2, 1, 2] = 12.2f;
            data[2, 1, 3] = 11.7f;
            data[2, 1, 4] = 10.9f;
            data[2, 1, 5] = 8f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 11.9f;
            data[2, 2, 2] = 11.9f;
            data[2, 2, 3] = 11.5f;
            data[2, 2, 4] = 11.3f;
            data[2, 2, 5] = 8.5f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 8.9f;
            data[2, 3, 2] = 8.9f;
            data[2, 3, 3] = 8.6f;
            data[2, 3, 4] = 8.4f;
            data[2, 3, 5] = 7.1f;

            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 12.4f;
            data[3, 1, 2] = 12.4f;
            data[3, 1, 3] = 11.9f;
            data[3, 1, 4] = 11;
            data[3, 1, 5] = 8.1f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 13.2f;
            data[3, 2, 2] = 13.2f;
            data[3, 2, 3] = 12.7f;
            data[3, 2, 4] = 11.8f;
            data[3, 2, 5] = 8.6f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 11.1f;
            data[3, 3, 2] = 11.1f;
            data[3, 3, 3] = 10.7f;
            data[3, 3, 4] = 10.6f;
            data[3, 3, 5] = 9.1f;

            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 12.5f;
            data[4, 1, 2] = 12.5f;
            data[4, 1, 3] = 12.1f;
            data[4, 1, 4] = 11.2f;
            data[4, 1, 5] = 8.2f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 13.4f;
            data[4, 2, 2] = 13.4f;
            data[4, 2, 3] = 12.9f;
            data[4, 2, 4] = 12;
            data[4, 2, 5] = 8.8f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 11.3f;
            data[4, 3, 2] = 11.3f;
            data[4, 3, 3] = 10.9f;
            data[4, 3, 4] = 10.8f;
            data[4, 3, 5] = 9.2f;

            // Data is set only after all 120 cells are filled, so it never refers to a partly
            // built array.
            this.Data = data;
        }
    }
}
