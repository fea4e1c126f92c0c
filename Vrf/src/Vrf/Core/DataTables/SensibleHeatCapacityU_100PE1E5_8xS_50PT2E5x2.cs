/*
 * Builds one fixed lookup grid of nullable floats in the constructor and hands it to the inherited
 * Data member, after setting the inherited Comment label. The array is 5 blocks by 4 rows by 6
 * slots. In each block, row 0 holds a block key in slot 0 and five column keys in slots 1 to 5.
 * Rows 1 to 3 each hold a row key in slot 0 and five table values in slots 1 to 5. How the grid is
 * read or interpolated is left to TableBase.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_100PE1E5_8xS_50PT2E5x2 : TableBase
    {
        public SensibleHeatCapacityU_100PE1E5_8xS_50PT2E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // All 120 slots (5 × 4 × 6) are assigned below, so no entry stays null even though the
            // element type allows it. Removing an assignment would leave a null in Data.
            Nullable<float>[,,] values = new Nullable<float>[5, 4, 6];

            // Block 0 header: slot 0 is the block key 23. Slots 1 to 5 are the column keys 25, 30,
            // 35, 40 and 46, which repeat unchanged in row 0 of every block.
            values[0, 0, 0] = 23.0F;
            values[0, 0, 1] = 25.0F;
            values[0, 0, 2] = 30.0F;
            values[0, 0, 3] = 35.0F;
            values[0, 0, 4] = 40.0F;
            values[0, 0, 5] = 46.0F;

            // Rows 1 to 3 carry row keys 16, 19 and 22 in slot 0 in every block. Each value
            // belongs to that row key and to the column key in the same slot of row 0. As entered,
            // values never rise from left to right, and slots 1 and 2 are equal.
            values[0, 1, 0] = 16.0F;
            values[0, 1, 1] = 8.7F;
            values[0, 1, 2] = 8.7F;
            values[0, 1, 3] = 8.4F;
            values[0, 1, 4] = 8.2F;
            values[0, 1, 5] = 6.8F;

            values[0, 2, 0] = 19.0F;
            values[0, 2, 1] = 6.6F;
            values[0, 2, 2] = 6.6F;
            values[0, 2, 3] = 6.4F;
            values[0, 2, 4] = 6.1F;
            values[0, 2, 5] = 4.9F;

            values[0, 3, 0] = 22.0F;
            values[0, 3, 1] = 4.7F;
            values[0, 3, 2] = 4.7F;
            values[0, 3, 3] = 4.5F;
            values[0, 3, 4] = 4.1F;
            values[0, 3, 5] = 3.1F;

            // Worked example: block key 25, row key 19 (row 2) and column key 35 (slot 3) give
            // values[1, 2, 3] = 7.8.
            values[1, 0, 0] = 25.0F;
            values[1, 0, 1] = 25.0F;
            values[1, 0, 2] = 30.0F;
            values[1, 0, 3] = 35.0F;
            values[1, 0, 4] = 40.0F;
            values[1, 0, 5] = 46.0F;

            values[1, 1, 0] = 16.0F;
            values[1, 1, 1] = 10.3F;
            values[1, 1, 2] = 10.3F;
            values[1, 1, 3] = 9.9F;
            values[1, 1, 4] = 9.7F;
            values[1, 1, 5] = 7.7F;

            values[1, 2, 0] = 19.0F;
            values[1, 2, 1] = 8.1F;
            values[1, 2, 2] = 8.1F;
            values[1, 2, 3] = 7.8F;
            values[1, 2, 4] = 7.5F;
            values[1, 2, 5] = 6.3F;

            values[1, 3, 0] = 22.0F;
            values[1, 3, 1] = 6.2F;
            values[1, 3, 2] = 6.2F;
            values[1, 3, 3] = 5.9F;
            values[1, 3, 4] = 5.6F;
            values[1, 3, 5] = 4.4F;

            values[2, 0, 0] = 27.0F;
            values[2, 0, 1] = 25.0F;
            values[2, 0, 2] = 30.0F;
            values[2, 0, 3] = 35.0F;
            values[2, 0, 4] = 40.0F;
            values[2, 0, 5] = 46.0F;

            values[2, 1, 0] = 16.0F;
            values[2, 1, 1] = 11.9F;
            values[2, 1, 2] = 11.9F;
            values[2, 1, 3] = 11.5F;
            values[2, 1, 4] = 10.9F;
            values[2, 1, 5] = 8.0F;

            values[2, 2, 0] = 19.0F;
            values[2, 2, 1] = 9.7F;
            values[2, 2, 2] = 9.7F;
            values[2, 2, 3] = 9.4F;
            values[2, 2, 4] = 9.1F;
            values[2, 2, 5] = 7.7F;

            values[2, 3, 0] = 22.0F;
            values[2, 3, 1] = 7.6F;
            values[2, 3, 2] = 7.6F;
            values[2, 3, 3] = 7.5F;
            values[2, 3, 4] = 7.1F;
            values[2, 3, 5] = 5.8F;

            values[3, 0, 0] = 29.0F;
            values[3, 0, 1] = 25.0F;
            values[3, 0, 2] = 30.0F;
            values[3, 0, 3] = 35.0F;
            values[3, 0, 4] = 40.0F;
            values[3, 0, 5] = 46.0F;

            values[3, 1, 0] = 16.0F;
            values[3, 1, 1] = 12.4F;
            values[3, 1, 2] = 12.4F;
            values[3, 1, 3] = 11.9F;
            values[3, 1, 4] = 11.0F;
            values[3, 1, 5] = 8.1F;

            values[3, 2, 0] = 19.0F;
            values[3, 2, 1] = 11.2F;
            values[3, 2, 2] = 11.2F;
            values[3, 2, 3] = 11.0F;
            values[3, 2, 4] = 10.6F;
            values[3, 2, 5] = 8.6F;

            values[3, 3, 0] = 22.0F;
            values[3, 3, 1] = 9.2F;
            values[3, 3, 2] = 9.2F;
            values[3, 3, 3] = 9.0F;
            values[3, 3, 4] = 8.6F;
            values[3, 3, 5] = 7.2F;

            // Block keys run 23, 25, 27, 29, 32 over blocks 0 to 4. Row 1 slot 1 climbs with them:
            // 8.7, 10.3, 11.9, 12.4, 12.5.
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
            values[4, 2, 1] = 11.3F;
            values[4, 2, 2] = 11.3F;
            values[4, 2, 3] = 11.1F;
            values[4, 2, 4] = 10.8F;
            values[4, 2, 5] = 8.8F;

            values[4, 3, 0] = 22.0F;
            values[4, 3, 1] = 9.3F;
            values[4, 3, 2] = 9.3F;
            values[4, 3, 3] = 9.1F;
            values[4, 3, 4] = 8.8F;
            values[4, 3, 5] = 7.3F;
            // Data is set only once the grid is complete, so the inherited member never sees a
            // partly filled array.
            Data = values;
        }

    }
}
