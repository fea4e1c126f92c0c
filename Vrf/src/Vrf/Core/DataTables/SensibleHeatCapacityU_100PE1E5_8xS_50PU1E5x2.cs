/*
 * Builds the same 5 × 4 × 6 grid layout and the same block, row and column keys as
 * SensibleHeatCapacityU_100PE1E5_8xS_50PT2E5x2, but with its own values. The constructor sets the
 * inherited Comment label, fills every slot, and then assigns the grid to the inherited Data
 * member. Row 0 of each block holds the block key and the five column keys. Rows 1 to 3 pair a row
 * key in slot 0 with five values.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_100PE1E5_8xS_50PU1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_100PE1E5_8xS_50PU1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Every one of the 120 slots is written below, so the nullable element type never
            // actually yields a null in this table.
            Nullable<float>[,,] values = new Nullable<float>[5, 4, 6];

            // Slot 0 here is the block key, 23. Slots 1 to 5 hold the column keys shared by all
            // blocks and by the sibling table. Changing them in only one place would misalign the
            // two tables.
            values[0, 0, 0] = 23.0F;
            values[0, 0, 1] = 25.0F;
            values[0, 0, 2] = 30.0F;
            values[0, 0, 3] = 35.0F;
            values[0, 0, 4] = 40.0F;
            values[0, 0, 5] = 46.0F;

            // Each row's slot 0 is its key, 16, 19 or 22. Slots 1 to 5 hold values under the
            // matching column keys. Slots 1 and 2 hold the same value in every row, and values do
            // not rise toward slot 5.
            values[0, 1, 0] = 16.0F;
            values[0, 1, 1] = 9.1F;
            values[0, 1, 2] = 9.1F;
            values[0, 1, 3] = 8.7F;
            values[0, 1, 4] = 8.5F;
            values[0, 1, 5] = 7.3F;

            values[0, 2, 0] = 19.0F;
            values[0, 2, 1] = 6.8F;
            values[0, 2, 2] = 6.8F;
            values[0, 2, 3] = 6.6F;
            values[0, 2, 4] = 6.3F;
            values[0, 2, 5] = 5.1F;

            values[0, 3, 0] = 22.0F;
            values[0, 3, 1] = 4.5F;
            values[0, 3, 2] = 4.5F;
            values[0, 3, 3] = 4.4F;
            values[0, 3, 4] = 4.0F;
            values[0, 3, 5] = 3.0F;

            values[1, 0, 0] = 25.0F;
            values[1, 0, 1] = 25.0F;
            values[1, 0, 2] = 30.0F;
            values[1, 0, 3] = 35.0F;
            values[1, 0, 4] = 40.0F;
            values[1, 0, 5] = 46.0F;

            values[1, 1, 0] = 16.0F;
            values[1, 1, 1] = 10.7F;
            values[1, 1, 2] = 10.7F;
            values[1, 1, 3] = 10.4F;
            values[1, 1, 4] = 10.3F;
            values[1, 1, 5] = 7.7F;

            values[1, 2, 0] = 19.0F;
            values[1, 2, 1] = 8.4F;
            values[1, 2, 2] = 8.4F;
            values[1, 2, 3] = 8.2F;
            values[1, 2, 4] = 8.0F;
            values[1, 2, 5] = 6.6F;

            values[1, 3, 0] = 22.0F;
            values[1, 3, 1] = 6.2F;
            values[1, 3, 2] = 6.2F;
            values[1, 3, 3] = 5.9F;
            values[1, 3, 4] = 5.7F;
            values[1, 3, 5] = 4.4F;

            // Worked example: block key 27, row key 22 (row 3) and column key 40 (slot 4) give
            // values[2, 3, 4] = 7.4, against 7.1 at the same position in the sibling table.
            values[2, 0, 0] = 27.0F;
            values[2, 0, 1] = 25.0F;
            values[2, 0, 2] = 30.0F;
            values[2, 0, 3] = 35.0F;
            values[2, 0, 4] = 40.0F;
            values[2, 0, 5] = 46.0F;

            values[2, 1, 0] = 16.0F;
            values[2, 1, 1] = 12.2F;
            values[2, 1, 2] = 12.2F;
            values[2, 1, 3] = 11.7F;
            values[2, 1, 4] = 10.9F;
            values[2, 1, 5] = 8.0F;

            values[2, 2, 0] = 19.0F;
            values[2, 2, 1] = 10.2F;
            values[2, 2, 2] = 10.2F;
            values[2, 2, 3] = 9.9F;
            values[2, 2, 4] = 9.7F;
            values[2, 2, 5] = 8.4F;

            values[2, 3, 0] = 22.0F;
            values[2, 3, 1] = 8.0F;
            values[2, 3, 2] = 8.0F;
            values[2, 3, 3] = 7.7F;
            values[2, 3, 4] = 7.4F;
            values[2, 3, 5] = 6.1F;

            values[3, 0, 0] = 29.0F;
            values[3, 0, 1] = 25.0F;
            values[3, 0, 2] = 30.0F;
            values[3, 0, 3] = 35.0F;
            values[3, 0, 4] = 40.0F;
            values[3, 0, 5] = 46.0F;

            // Row 1 of block 3, and row 1 of block 4 below, match the sibling table exactly. Rows
            // 2 and 3 of those blocks still differ, for example 11.9 here against 11.2 there at
            // values[3, 2, 1].
            values[3, 1, 0] = 16.0F;
            values[3, 1, 1] = 12.4F;
            values[3, 1, 2] = 12.4F;
            values[3, 1, 3] = 11.9F;
            values[3, 1, 4] = 11.0F;
            values[3, 1, 5] = 8.1F;

            values[3, 2, 0] = 19.0F;
            values[3, 2, 1] = 11.9F;
            values[3, 2, 2] = 11.9F;
            values[3, 2, 3] = 11.6F;
            values[3, 2, 4] = 11.4F;
            values[3, 2, 5] = 8.6F;

            values[3, 3, 0] = 22.0F;
            values[3, 3, 1] = 9.6F;
            values[3, 3, 2] = 9.6F;
            values[3, 3, 3] = 9.4F;
            values[3, 3, 4] = 9.1F;
            values[3, 3, 5] = 7.7F;

            values[4, 0, 0] = 32.0F;
            values[4, 0, 1] = 25.0F;
            values[4, 0, 2] = 30.0F;
            values[4, 0, 3] = 35.0F;
            values[4, 0, 4] = 40.0F;
            values[4, 0, 5] = 46.0F;

            values[4, 1, 0] = 16.0F;
            values[4, 1, 1] = 12.5F;
            values[4, 1, 2] = 12.5F;
            values[4, 1, 3] = 12.1F;
            values[4, 1, 4] = 11.2F;
            values[4, 1, 5] = 8.2F;

            values[4, 2, 0] = 19.0F;
            values[4, 2, 1] = 12.1F;
            values[4, 2, 2] = 12.1F;
            values[4, 2, 3] = 11.7F;
            values[4, 2, 4] = 11.6F;
            values[4, 2, 5] = 8.8F;

            values[4, 3, 0] = 22.0F;
            values[4, 3, 1] = 9.8F;
            values[4, 3, 2] = 9.8F;
            values[4, 3, 3] = 9.5F;
            values[4, 3, 4] = 9.2F;
            values[4, 3, 5] = 7.8F;
            // Assigning Data last hands over the grid only after all 120 slots have their final
            // numbers.
            Data = values;
        }

    }
}
