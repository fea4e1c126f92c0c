/*
 * Builds one fixed lookup table of nullable floats and passes it to the TableBase parent through
 * its Data member, along with a source note in Comment. The constructor is the only code. It
 * writes all 120 cells of a 5 by 4 by 6 array, in 24-cell blocks, one block per first index. Each
 * block carries its own axis keys inside the grid: cell [b,0,0] is the block key, row 0 columns 1
 * to 5 hold the column keys, and column 0 of rows 1 to 3 holds the row keys. Readers of Data must
 * therefore treat those cells as headers, not results.
 */
using System.Runtime.CompilerServices;

namespace Vrf.Core.DataTables
{
    // U-125PE1E5+8xS-36PK1E5x4
    internal class SensibleHeatCapacityU_125PE1E5_8xS_36PK1E5x4 : TableBase
    {
        /// <summary>
        /// Every value is a literal, so each instance gets an identical table and needs no
        /// arguments or call order.
        /// </summary>
        public SensibleHeatCapacityU_125PE1E5_8xS_36PK1E5x4() : base()
        {
            // Sets the inherited Comment to a fixed source note; nothing in this class reads it
            // back.
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // The array is 5 blocks by 4 rows (one key row plus three value rows) by 6 columns
            // (one key column plus five value columns).
            var data = new float?[5, 4, 6];
            // The block key here is 23; across the five blocks the keys run 23, 25, 27, 29, 32, so
            // the last step is 3 instead of 2.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Row key 16 and its five values; for example, [0,1,3] = 10.5 is the value for block
            // 23, row 16, column 35.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 10.6f;
            data[0, 1, 2] = 10.7f;
            data[0, 1, 3] = 10.5f;
            data[0, 1, 4] = 10.2f;
            data[0, 1, 5] = 8.3f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 8;
            data[0, 2, 2] = 7.9f;
            data[0, 2, 3] = 7.8f;
            data[0, 2, 4] = 7.4f;
            data[0, 2, 5] = 6.1f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 5.2f;
            data[0, 3, 2] = 5.2f;
            data[0, 3, 3] = 5;
            data[0, 3, 4] = 4.7f;
            data[0, 3, 5] = 3.5f;
            
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            // Every block repeats row keys 16, 19 and 22 and column keys 25, 30, 35, 40 and 46
            // unchanged.
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 12.9f;
            data[1, 1, 2] = 13;
            data[1, 1, 3] = 12.6f;
            data[1, 1, 4] = 11.8f;
            data[1, 1, 5] = 8.6f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 10;
            data[1, 2, 2] = 10.1f;
            data[1, 2, 3] = 9.7f;
            data[1, 2, 4] = 9.5f;
            data[1, 2, 5] = 8.1f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 7.2f;
            data[1, 3, 2] = 7.3f;
            data[1, 3, 3] = 7;
            data[1, 3, 4] = 6.7f;
            data[1, 3, 5] = 5.4f;
            
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 13.6f;
            data[2, 1, 2] = 13.6f;
            data[2, 1, 3] = 13.1f;
            data[2, 1, 4] = 12.2f;
            data[2, 1, 5] = 8.9f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 12.3f;
            data[2, 2, 2] = 12.4f;
            data[2, 2, 3] = 11.9f;
            data[2, 2, 4] = 11.7f;
            data[2, 2, 5] = 9.5f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 9.4f;
            data[2, 3, 2] = 9.5f;
            data[2, 3, 3] = 9.1f;
            data[2, 3, 4] = 8.9f;
            data[2, 3, 5] = 7.4f;
            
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
            // In this block the row-19 values exceed the row-16 values (14.3 against 13.8), so
            // values do not fall steadily as the row key rises.
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 14.3f;
            data[3, 2, 2] = 14.5f;
            data[3, 2, 3] = 14;
            data[3, 2, 4] = 13.2f;
            data[3, 2, 5] = 9.7f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 11.6f;
            data[3, 3, 2] = 11.6f;
            data[3, 3, 3] = 11.3f;
            data[3, 3, 4] = 11.1f;
            data[3, 3, 5] = 9.4f;
            
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            // The row-16 values in blocks 27, 29 and 32 match
            // SensibleHeatCapacityU_125PE1E5_8xS_36PN1E5x4 value for value, so an edit here may
            // need the same edit there.
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 14;
            data[4, 1, 2] = 14;
            data[4, 1, 3] = 13.5f;
            data[4, 1, 4] = 12.6f;
            data[4, 1, 5] = 9.2f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 14.5f;
            data[4, 2, 2] = 14.6f;
            data[4, 2, 3] = 14.2f;
            data[4, 2, 4] = 13.4f;
            data[4, 2, 5] = 9.8f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 11.7f;
            data[4, 3, 2] = 11.7f;
            data[4, 3, 3] = 11.5f;
            data[4, 3, 4] = 11.2f;
            data[4, 3, 5] = 9.5f;
            
            // Data is assigned only after every cell has been written, so this constructor never
            // exposes a partly filled array.
            this.Data = data;
        }
    }
}
