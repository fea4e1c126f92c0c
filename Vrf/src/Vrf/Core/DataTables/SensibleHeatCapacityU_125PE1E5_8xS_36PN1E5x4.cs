/*
 * Builds one fixed lookup table of nullable floats for the TableBase parent and stores it in Data,
 * with a source note in Comment. The constructor fills every cell of a 5 by 4 by 6 array, so no
 * cell stays null. The grid holds its own headers. Cell [b,0,0] is the block key (23, 25, 27, 29,
 * 32). Row 0 columns 1 to 5 hold the column keys 25 to 46. Column 0 of rows 1 to 3 holds the row
 * keys 16, 19 and 22. The layout and keys match SensibleHeatCapacityU_125PE1E5_8xS_36PK1E5x4; only
 * some of the values differ.
 */
using System.Runtime.CompilerServices;

namespace Vrf.Core.DataTables
{
    // U-125PE1E5+8xS-36PN1E5x4
    internal class SensibleHeatCapacityU_125PE1E5_8xS_36PN1E5x4 : TableBase
    {
        /// <summary>
        /// The constructor takes no input and builds the same table on every call.
        /// </summary>
        public SensibleHeatCapacityU_125PE1E5_8xS_36PN1E5x4() : base()
        {
            // Sets the inherited Comment to a fixed source note; nothing in this class reads it
            // back.
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // Index order is block, row, column; indices 0 in the second and third dimensions hold
            // keys, not values.
            var data = new float?[5, 4, 6];
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 11.8f;
            data[0, 1, 2] = 11.9f;
            data[0, 1, 3] = 11.5f;
            data[0, 1, 4] = 11.4f;
            data[0, 1, 5] = 8.3f;
            data[0, 2, 0] = 19;
            // Example: [0,2,3] = 8.2 is the value for block 23, row key 19, column key 35.
            data[0, 2, 1] = 8.4f;
            data[0, 2, 2] = 8.5f;
            data[0, 2, 3] = 8.2f;
            data[0, 2, 4] = 7.9f;
            data[0, 2, 5] = 6.6f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 4.9f;
            data[0, 3, 2] = 4.9f;
            data[0, 3, 3] = 4.7f;
            data[0, 3, 4] = 4.4f;
            data[0, 3, 5] = 3.3f;
            
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            // Block 25 starts its values at 13.2; the matching cell in
            // SensibleHeatCapacityU_125PE1E5_8xS_36PK1E5x4 is 12.9, so the two tables differ here.
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 13.2f;
            data[1, 1, 2] = 13.2f;
            data[1, 1, 3] = 12.7f;
            data[1, 1, 4] = 11.8f;
            data[1, 1, 5] = 8.6f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 11;
            data[1, 2, 2] = 11;
            data[1, 2, 3] = 10.7f;
            data[1, 2, 4] = 10.5f;
            data[1, 2, 5] = 9.1f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 7.5f;
            data[1, 3, 2] = 7.5f;
            data[1, 3, 3] = 7.2f;
            data[1, 3, 4] = 7;
            data[1, 3, 5] = 5.7f;
            
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            // From this block on, the row-16 values equal those in
            // SensibleHeatCapacityU_125PE1E5_8xS_36PK1E5x4, while the row-19 and row-22 values
            // still differ.
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 13.6f;
            data[2, 1, 2] = 13.6f;
            data[2, 1, 3] = 13.1f;
            data[2, 1, 4] = 12.2f;
            data[2, 1, 5] = 8.9f;
            // Here row 19 already exceeds row 16 (13.7 against 13.6), so values are not ordered by
            // row key.
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 13.7f;
            data[2, 2, 2] = 13.8f;
            data[2, 2, 3] = 13.3f;
            data[2, 2, 4] = 13;
            data[2, 2, 5] = 9.5f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 10.3f;
            data[2, 3, 2] = 10.2f;
            data[2, 3, 3] = 9.9f;
            data[2, 3, 4] = 9.6f;
            data[2, 3, 5] = 8.2f;
            
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 13.8f;
            data[3, 1, 2] = 13.8f;
            data[3, 1, 3] = 13.3f;
            data[3, 1, 4] = 12.4f;
            data[3, 1, 5] = 9;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 14.8f;
            data[3, 2, 2] = 14.8f;
            data[3, 2, 3] = 14.2f;
            data[3, 2, 4] = 13.2f;
            data[3, 2, 5] = 9.7f;
            data[3, 3, 0] = 22;
            // In block 29 the row-22 values (12.9 down to 10.6) sit close to the row-16 values
            // (13.8 down to 9).
            data[3, 3, 1] = 12.9f;
            data[3, 3, 2] = 12.9f;
            data[3, 3, 3] = 12.5f;
            data[3, 3, 4] = 12.3f;
            data[3, 3, 5] = 10.6f;
            
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 14;
            data[4, 1, 2] = 14;
            data[4, 1, 3] = 13.5f;
            data[4, 1, 4] = 12.6f;
            data[4, 1, 5] = 9.2f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 15;
            data[4, 2, 2] = 15;
            data[4, 2, 3] = 14.4f;
            data[4, 2, 4] = 13.4f;
            data[4, 2, 5] = 9.8f;
            data[4, 3, 0] = 22;
            // As in the other rows, the column-46 value (10.7) is the lowest in its row.
            data[4, 3, 1] = 13.1f;
            data[4, 3, 2] = 13.1f;
            data[4, 3, 3] = 12.7f;
            data[4, 3, 4] = 12.5f;
            data[4, 3, 5] = 10.7f;
            
            // Data is assigned only after the last cell is written, so this constructor never
            // exposes a partly filled array.
            this.Data = data;
        }
    }
}
