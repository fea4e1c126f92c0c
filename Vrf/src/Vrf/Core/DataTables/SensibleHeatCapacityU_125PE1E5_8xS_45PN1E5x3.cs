/*
 * Builds a fixed table of sensible heat capacities in one constructor and gives it to the
 * inherited TableBase members Comment and Data. The nullable array is indexed [block, row,
 * column]: five blocks, one per unit size from 20HP to 28HP, each a 4 by 6 grid. Row 0 of each
 * block holds outdoor temperatures 25, 30, 35, 40 and 46 in columns 1 to 5. Rows 1 to 3 each hold
 * a wet-bulb value (16, 19 or 22) in column 0, then five capacities, one per outdoor column.
 */
using System;

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_125PE1E5_8xS_45PN1E5x3
        : TableBase
    {
        public SensibleHeatCapacityU_125PE1E5_8xS_45PN1E5x3()
        {
            // Comment is a plain source label set beside the data and is never written into the
            // array.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The sizes 5, 4 and 6 are the five unit blocks, the outdoor row plus three wet-bulb
            // rows, and the label column plus five outdoor columns. An index past any of them
            // throws IndexOutOfRangeException. Every one of the 120 cells is assigned below, so no
            // entry stays null.
            Single?[,,] temp = new Single?[5, 4, 6];
            // 20HP
            temp[0, 0, 0] = 23;   // outdoor
            temp[0, 0, 1] = 25;
            temp[0, 0, 2] = 30;
            temp[0, 0, 3] = 35;
            temp[0, 0, 4] = 40;
            temp[0, 0, 5] = 46;
            // To read a value, match the wet bulb in column 0 and the outdoor temperature in row
            // 0. For example, wet bulb 16 and outdoor 30 give temp[0,1,2] = 10.9.
            temp[0, 1, 0] = 16;   // WB
            temp[0, 1, 1] = 10.8f;
            temp[0, 1, 2] = 10.9f;
            temp[0, 1, 3] = 10.6f;
            temp[0, 1, 4] = 10.5f;
            // The largest drop along a row comes at the last column, outdoor 46, here from 10.5 to
            // 8.3.
            temp[0, 1, 5] = 8.3f;
            temp[0, 2, 0] = 19;   // WB
            temp[0, 2, 1] = 8;
            temp[0, 2, 2] = 7.9f;
            temp[0, 2, 3] = 7.7f;
            temp[0, 2, 4] = 7.4f;
            temp[0, 2, 5] = 6.1f;
            temp[0, 3, 0] = 22;   // WB
            temp[0, 3, 1] = 4.9f;
            temp[0, 3, 2] = 4.9f;
            temp[0, 3, 3] = 4.7f;
            temp[0, 3, 4] = 4.4f;
            temp[0, 3, 5] = 3.2f;

            // 22HP
            temp[1, 0, 0] = 25;   // outdoor
            temp[1, 0, 1] = 25;
            temp[1, 0, 2] = 30;
            temp[1, 0, 3] = 35;
            temp[1, 0, 4] = 40;
            temp[1, 0, 5] = 46;
            temp[1, 1, 0] = 16;   // WB
            temp[1, 1, 1] = 13.2f;
            temp[1, 1, 2] = 13.2f;
            temp[1, 1, 3] = 12.7f;
            temp[1, 1, 4] = 11.8f;
            temp[1, 1, 5] = 8.6f;
            temp[1, 2, 0] = 19;   // WB
            temp[1, 2, 1] = 10.1f;
            temp[1, 2, 2] = 10.2f;
            temp[1, 2, 3] = 9.8f;
            temp[1, 2, 4] = 9.7f;
            temp[1, 2, 5] = 8.3f;
            temp[1, 3, 0] = 22;   // WB
            temp[1, 3, 1] = 7.1f;
            temp[1, 3, 2] = 7.2f;
            temp[1, 3, 3] = 6.9f;
            temp[1, 3, 4] = 6.6f;
            temp[1, 3, 5] = 5.3f;

            // 24HP
            temp[2, 0, 0] = 27;   // outdoor
            temp[2, 0, 1] = 25;
            temp[2, 0, 2] = 30;
            temp[2, 0, 3] = 35;
            temp[2, 0, 4] = 40;
            temp[2, 0, 5] = 46;
            temp[2, 1, 0] = 16;   // WB
            // For 24HP, 26HP and 28HP, the wet-bulb 16 rows match the same rows of the other table
            // in this namespace cell for cell.
            temp[2, 1, 1] = 13.6f;
            temp[2, 1, 2] = 13.6f;
            temp[2, 1, 3] = 13.1f;
            temp[2, 1, 4] = 12.2f;
            temp[2, 1, 5] = 8.9f;
            temp[2, 2, 0] = 19;   // WB
            temp[2, 2, 1] = 12.5f;
            temp[2, 2, 2] = 12.6f;
            temp[2, 2, 3] = 12.2f;
            temp[2, 2, 4] = 12;
            temp[2, 2, 5] = 9.5f;
            temp[2, 3, 0] = 22;   // WB
            temp[2, 3, 1] = 9.6f;
            temp[2, 3, 2] = 9.6f;
            temp[2, 3, 3] = 9.2f;
            temp[2, 3, 4] = 9;
            temp[2, 3, 5] = 7.4f;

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
            // At 26HP and 28HP the wet-bulb 19 row is above the wet-bulb 16 row, for example 14.8
            // against 13.8 at outdoor 25. In the three smaller blocks it is below.
            temp[3, 2, 1] = 14.8f;
            temp[3, 2, 2] = 14.8f;
            temp[3, 2, 3] = 14.2f;
            temp[3, 2, 4] = 13.2f;
            temp[3, 2, 5] = 9.7f;
            temp[3, 3, 0] = 22;   // WB
            temp[3, 3, 1] = 11.7f;
            temp[3, 3, 2] = 11.8f;
            temp[3, 3, 3] = 11.6f;
            temp[3, 3, 4] = 11.2f;
            temp[3, 3, 5] = 9.7f;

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
            temp[4, 2, 1] = 15;
            temp[4, 2, 2] = 15;
            temp[4, 2, 3] = 14.4f;
            temp[4, 2, 4] = 13.4f;
            temp[4, 2, 5] = 9.8f;
            temp[4, 3, 0] = 22;   // WB
            temp[4, 3, 1] = 11.9f;
            temp[4, 3, 2] = 12;
            temp[4, 3, 3] = 11.7f;
            temp[4, 3, 4] = 11.4f;
            temp[4, 3, 5] = 9.8f;
            // The array is assigned to Data only after all its cells are set, so Data never holds
            // a half-built table.
            Data = temp;
        }
    }
}
