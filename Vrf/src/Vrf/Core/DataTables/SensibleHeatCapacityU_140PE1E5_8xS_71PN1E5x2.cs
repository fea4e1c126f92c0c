/*
 * Builds one fixed grid of sensible heat capacity figures and hands it to the TableBase base class
 * through Data, along with a source note in Comment. The grid is a 5×4×6 nullable float array made
 * of five blocks, and each block is a small labelled table. Cell [b,0,0] holds the block key, the
 * rest of row 0 holds five column headers, the rest of column 0 holds three row headers, and the
 * 3×5 interior holds the capacity values. All 120 cells are assigned, so no entry is left null.
 * All the work happens in the constructor, so the table is complete as soon as an instance exists.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Sensible heat capacity data table
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_71PN1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_140PE1E5_8xS_71PN1E5x2()
        {
            // Stores the source note as text next to the data; this constructor does nothing else
            // with it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The dimensions are block, row and column. Row 0 and column 0 carry labels, which
            // leaves 3 value rows by 5 value columns in each block. An index outside 5, 4 or 6
            // throws IndexOutOfRangeException.
            float?[,,] array = new float?[5, 4, 6];
            // The corner cell of block 0 is its key, 23. Across the blocks the keys run 23, 25,
            // 27, 29, 32, so the last step is 3 rather than 2.
            array[0, 0, 0] = 23;
            // Row 0, columns 1 to 5, holds the column headers 25, 30, 35, 40, 46, and every block
            // repeats them unchanged.
            array[0, 0, 1] = 25;
            array[0, 0, 2] = 30;
            array[0, 0, 3] = 35;
            array[0, 0, 4] = 40;
            array[0, 0, 5] = 46;
            // Column 0 of rows 1 to 3 holds the row headers 16, 19, 22, and every block repeats
            // these too. Each row's values follow in columns 1 to 5.
            array[0, 1, 0] = 16;
            array[0, 1, 1] = 11;
            array[0, 1, 2] = 11;
            array[0, 1, 3] = 10.8f;
            array[0, 1, 4] = 10.4f;
            array[0, 1, 5] = 8.9f;
            array[0, 2, 0] = 19;
            array[0, 2, 1] = 8.2f;
            array[0, 2, 2] = 8.3f;
            array[0, 2, 3] = 8;
            array[0, 2, 4] = 7.7f;
            array[0, 2, 5] = 6.2f;
            array[0, 3, 0] = 22;
            array[0, 3, 1] = 5.5f;
            array[0, 3, 2] = 5.5f;
            array[0, 3, 3] = 5.3f;
            array[0, 3, 4] = 4.9f;
            array[0, 3, 5] = 3.6f;

            // Block 1 has key 25, and only its interior differs from block 0. Each row-1 value
            // here is larger than its block-0 counterpart, for example 13.2 against 11 in column
            // 1.
            array[1, 0, 0] = 25;
            array[1, 0, 1] = 25;
            array[1, 0, 2] = 30;
            array[1, 0, 3] = 35;
            array[1, 0, 4] = 40;
            array[1, 0, 5] = 46;
            array[1, 1, 0] = 16;
            array[1, 1, 1] = 13.2f;
            array[1, 1, 2] = 13.2f;
            array[1, 1, 3] = 12.9f;
            array[1, 1, 4] = 12.7f;
            array[1, 1, 5] = 9.5f;
            array[1, 2, 0] = 19;
            array[1, 2, 1] = 10.4f;
            array[1, 2, 2] = 10.4f;
            array[1, 2, 3] = 10.1f;
            array[1, 2, 4] = 9.7f;
            array[1, 2, 5] = 8.2f;
            array[1, 3, 0] = 22;
            array[1, 3, 1] = 7.5f;
            array[1, 3, 2] = 7.6f;
            array[1, 3, 3] = 7.3f;
            array[1, 3, 4] = 6.9f;
            array[1, 3, 5] = 5.5f;

            array[2, 0, 0] = 27;
            array[2, 0, 1] = 25;
            array[2, 0, 2] = 30;
            array[2, 0, 3] = 35;
            array[2, 0, 4] = 40;
            array[2, 0, 5] = 46;
            array[2, 1, 0] = 16;
            array[2, 1, 1] = 15.1f;
            array[2, 1, 2] = 15.1f;
            array[2, 1, 3] = 14.5f;
            array[2, 1, 4] = 13.5f;
            array[2, 1, 5] = 9.9f;
            array[2, 2, 0] = 19;
            array[2, 2, 1] = 12.5f;
            array[2, 2, 2] = 12.6f;
            // As a worked lookup, [2,2,3] = 12.2 is the value for block key 27, row header 19 (row
            // 2) and column header 35 (column 3).
            array[2, 2, 3] = 12.2f;
            array[2, 2, 4] = 12;
            array[2, 2, 5] = 10.3f;
            array[2, 3, 0] = 22;
            array[2, 3, 1] = 9.8f;
            array[2, 3, 2] = 9.7f;
            array[2, 3, 3] = 9.5f;
            array[2, 3, 4] = 9.1f;
            array[2, 3, 5] = 7.4f;

            array[3, 0, 0] = 29;
            array[3, 0, 1] = 25;
            array[3, 0, 2] = 30;
            array[3, 0, 3] = 35;
            array[3, 0, 4] = 40;
            array[3, 0, 5] = 46;
            array[3, 1, 0] = 16;
            array[3, 1, 1] = 15.3f;
            array[3, 1, 2] = 15.3f;
            array[3, 1, 3] = 14.7f;
            array[3, 1, 4] = 13.7f;
            array[3, 1, 5] = 10;
            array[3, 2, 0] = 19;
            array[3, 2, 1] = 14.7f;
            array[3, 2, 2] = 14.8f;
            array[3, 2, 3] = 14.2f;
            array[3, 2, 4] = 14;
            array[3, 2, 5] = 10.7f;
            array[3, 3, 0] = 22;
            array[3, 3, 1] = 11.8f;
            array[3, 3, 2] = 11.9f;
            array[3, 3, 3] = 11.5f;
            array[3, 3, 4] = 11.2f;
            array[3, 3, 5] = 9.4f;

            // This is the last block, with key 32; the array has no block for any larger key.
            array[4, 0, 0] = 32;
            array[4, 0, 1] = 25;
            array[4, 0, 2] = 30;
            array[4, 0, 3] = 35;
            array[4, 0, 4] = 40;
            array[4, 0, 5] = 46;
            array[4, 1, 0] = 16;
            array[4, 1, 1] = 15.5f;
            array[4, 1, 2] = 15.5f;
            array[4, 1, 3] = 14.9f;
            array[4, 1, 4] = 13.9f;
            array[4, 1, 5] = 10.2f;
            array[4, 2, 0] = 19;
            array[4, 2, 1] = 14.9f;
            array[4, 2, 2] = 15;
            array[4, 2, 3] = 14.5f;
            array[4, 2, 4] = 14.2f;
            array[4, 2, 5] = 10.9f;
            array[4, 3, 0] = 22;
            array[4, 3, 1] = 12;
            array[4, 3, 2] = 12.1f;
            array[4, 3, 3] = 11.7f;
            array[4, 3, 4] = 11.4f;
            array[4, 3, 5] = 9.6f;

            // Passes the finished grid to the base class, and the constructor keeps no other
            // reference to it.
            this.Data = array;
        }
    }
}
