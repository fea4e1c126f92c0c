/*
 * Builds a second sensible heat capacity table in one constructor, using the same layout as the
 * table above with different figures. The array is indexed [block, row, column]: five blocks
 * labelled 20HP to 28HP, each with an outdoor row and three wet-bulb rows. Row 0 carries outdoor
 * temperatures 25 to 46 in columns 1 to 5. Column 0 of rows 1 to 3 carries wet bulb 16, 19 or 22.
 * Each capacity sits where its wet-bulb row meets its outdoor column.
 */
using System;

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_125PE1E5_8xS_45PT1E5x3
        : TableBase
    {
        public SensibleHeatCapacityU_125PE1E5_8xS_45PT1E5x3()
        {
            // Comment holds a source label that has no effect on the array contents.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The size is 5 by 4 by 6, the same as the table above, so code that reads one layout
            // reads both. All 120 cells are set below, so no entry is left null.
            Single?[,,] temp = new Single?[5, 4, 6];
            // 20HP
            temp[0, 0, 0] = 23;   // outdoor
            temp[0, 0, 1] = 25;
            temp[0, 0, 2] = 30;
            temp[0, 0, 3] = 35;
            temp[0, 0, 4] = 40;
            temp[0, 0, 5] = 46;
            // For example, wet bulb 16 and outdoor 30 give temp[0,1,2] = 10.1, against 10.9 for
            // the same cell in the table above.
            temp[0, 1, 0] = 16;   // WB
            temp[0, 1, 1] = 10.1f;
            temp[0, 1, 2] = 10.1f;
            temp[0, 1, 3] = 9.8f;
            temp[0, 1, 4] = 9.6f;
            temp[0, 1, 5] = 8.2f;
            temp[0, 2, 0] = 19;   // WB
            temp[0, 2, 1] = 7.5f;
            temp[0, 2, 2] = 7.6f;
            temp[0, 2, 3] = 7.3f;
            temp[0, 2, 4] = 7f;
            temp[0, 2, 5] = 5.8f;
            temp[0, 3, 0] = 22;   // WB
            temp[0, 3, 1] = 5.1f;
            temp[0, 3, 2] = 5;
            temp[0, 3, 3] = 4.8f;
            temp[0, 3, 4] = 4.5f;
            // At 20HP, wet bulb 22 falls from 5.1 at outdoor 25 to 3.3 at outdoor 46.
            temp[0, 3, 5] = 3.3f;

            // 22HP
            temp[1, 0, 0] = 25;   // outdoor
            temp[1, 0, 1] = 25;
            temp[1, 0, 2] = 30;
            temp[1, 0, 3] = 35;
            temp[1, 0, 4] = 40;
            temp[1, 0, 5] = 46;
            temp[1, 1, 0] = 16;   // WB
            temp[1, 1, 1] = 12.1f;
            temp[1, 1, 2] = 12.1f;
            temp[1, 1, 3] = 11.9f;
            temp[1, 1, 4] = 11.6f;
            temp[1, 1, 5] = 8.6f;
            temp[1, 2, 0] = 19;   // WB
            temp[1, 2, 1] = 9.5f;
            temp[1, 2, 2] = 9.5f;
            temp[1, 2, 3] = 9.2f;
            temp[1, 2, 4] = 8.9f;
            temp[1, 2, 5] = 7.6f;
            temp[1, 3, 0] = 22;   // WB
            temp[1, 3, 1] = 6.9f;
            temp[1, 3, 2] = 6.9f;
            temp[1, 3, 3] = 6.7f;
            temp[1, 3, 4] = 6.4f;
            temp[1, 3, 5] = 5.1f;

            // 24HP
            temp[2, 0, 0] = 27;   // outdoor
            temp[2, 0, 1] = 25;
            temp[2, 0, 2] = 30;
            temp[2, 0, 3] = 35;
            temp[2, 0, 4] = 40;
            temp[2, 0, 5] = 46;
            temp[2, 1, 0] = 16;   // WB
            // The wet-bulb 16 rows of 24HP, 26HP and 28HP hold the same values as in the table
            // above. Only the wet-bulb 19 and 22 rows differ for these sizes.
            temp[2, 1, 1] = 13.6f;
            temp[2, 1, 2] = 13.6f;
            temp[2, 1, 3] = 13.1f;
            temp[2, 1, 4] = 12.2f;
            temp[2, 1, 5] = 8.9f;
            temp[2, 2, 0] = 19;   // WB
            temp[2, 2, 1] = 11.5f;
            temp[2, 2, 2] = 11.6f;
            temp[2, 2, 3] = 11.2f;
            temp[2, 2, 4] = 10.9f;
            temp[2, 2, 5] = 9.4f;
            temp[2, 3, 0] = 22;   // WB
            temp[2, 3, 1] = 9;
            temp[2, 3, 2] = 9;
            temp[2, 3, 3] = 8.6f;
            temp[2, 3, 4] = 8.4f;
            temp[2, 3, 5] = 6.9f;

            // 26HP
            temp[3, 0, 0] = 29;   // outdoor
            temp[3, 0, 1] = 25;
            temp[3, 0, 2] = 30;
            temp[3, 0, 3] = 35;
            temp[3, 0, 4] = 40;
            temp[3, 0, 5] = 46;
            temp[3, 1, 0] = 16;   // WB
            temp[3, 1, 1] = 13.8f;
            temp[3, 1, 2] = 13.8f;
            temp[3, 1, 3] = 13.3f;
            temp[3, 1, 4] = 12.4f;
            temp[3, 1, 5] = 9f;
            temp[3, 2, 0] = 19;   // WB
            // At outdoor 25 the wet-bulb 19 row is below the wet-bulb 16 row in every block, here
            // 13.4 against 13.8. At outdoor 40 it is higher, 12.8 against 12.4, so the order of
            // rows is not the same in every column.
            temp[3, 2, 1] = 13.4f;
            temp[3, 2, 2] = 13.5f;
            temp[3, 2, 3] = 13.1f;
            temp[3, 2, 4] = 12.8f;
            temp[3, 2, 5] = 9.7f;
            temp[3, 3, 0] = 22;   // WB
            temp[3, 3, 1] = 10.9f;
            temp[3, 3, 2] = 10.8f;
            temp[3, 3, 3] = 10.6f;
            temp[3, 3, 4] = 10.2f;
            temp[3, 3, 5] = 8.7f;

            // 28HP
            temp[4, 0, 0] = 32;   // outdoor
            temp[4, 0, 1] = 25;
            temp[4, 0, 2] = 30;
            temp[4, 0, 3] = 35;
            temp[4, 0, 4] = 40;
            temp[4, 0, 5] = 46;
            temp[4, 1, 0] = 16;   // WB
            temp[4, 1, 1] = 14;
            temp[4, 1, 2] = 14;
            temp[4, 1, 3] = 13.5f;
            temp[4, 1, 4] = 12.6f;
            temp[4, 1, 5] = 9.2f;
            temp[4, 2, 0] = 19;   // WB
            temp[4, 2, 1] = 13.6f;
            temp[4, 2, 2] = 13.7f;
            temp[4, 2, 3] = 13.2f;
            temp[4, 2, 4] = 13;
            temp[4, 2, 5] = 9.8f;
            temp[4, 3, 0] = 22;   // WB
            temp[4, 3, 1] = 11f;
            temp[4, 3, 2] = 11f;
            temp[4, 3, 3] = 10.7f;
            temp[4, 3, 4] = 10.4f;
            temp[4, 3, 5] = 8.8f;
            // The finished array is handed to Data only at the end of the constructor, after every
            // cell is set.
            Data = temp;
        }
    }
}
