/*
 * Builds one fixed three-dimensional lookup table of nullable floats and hands it, with a source
 * note, to the inherited members Comment and Data. The constructor fills the whole table, so every
 * instance carries identical values and nothing is computed at run time. The array is laid out as
 * data[slice, row, column]. In each slice, cell [0,0] holds the slice's key, the rest of row 0
 * holds the column headings, and column 0 of rows 1 to 3 holds the row headings, leaving a 3-by-5
 * block of values.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Holds no state of its own; everything it exposes comes from what the constructor writes into
    /// the inherited Comment and Data.
    /// </summary>
    internal class
        CoolingPowerConsumptionU_100PE1E5_8xS_36PK1E5x3 : TableBase
    {
        /// <summary>
        /// Writes all 120 cells (5 slices of 4 rows by 6 columns) before publishing the array, so
        /// no element of Data is left null even though the element type allows it.
        /// </summary>
        public CoolingPowerConsumptionU_100PE1E5_8xS_36PK1E5x3()
        {
            // Text naming where the numbers came from; nothing in this constructor reads it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Dimensions must stay 5, 4 and 6 to match the indices written below; adding a slice,
            // row or column without growing the matching dimension makes the writes throw
            // IndexOutOfRangeException.
            var data = new float?[5, 4, 6];

            // Slice 0 header row: key 23 in [0,0,0], then the column headings 25, 30, 35, 40 and
            // 46. Every later slice repeats these headings and changes only the key, to 25, 27, 29
            // and 32.
            data[0, 0, 0] = (float)23;
            data[0, 0, 1] = (float)25;
            data[0, 0, 2] = (float)30;
            data[0, 0, 3] = (float)35;
            data[0, 0, 4] = (float)40;
            data[0, 0, 5] = (float)46;
            // First value row of slice 0, with heading 16 in column 0. For example, key 23, row
            // 16, column 25 reads 3.00 from [0,1,1]. Rows 2 and 3 use headings 19 and 22 in every
            // slice.
            data[0, 1, 0] = (float)16;
            data[0, 1, 1] = (float)3.00;
            // Each double literal is narrowed to float, so a value such as 3.23 is stored as the
            // nearest float rather than exactly.
            data[0, 1, 2] = (float)3.23;
            data[0, 1, 3] = (float)3.43;
            data[0, 1, 4] = (float)3.57;
            // In each row of the table the last column is lower than the one before it (3.57 then
            // 2.92 here), so code reading the table cannot treat values as rising along the column
            // axis.
            data[0, 1, 5] = (float)2.92;
            data[0, 2, 0] = (float)19;
            data[0, 2, 1] = (float)3.13;
            data[0, 2, 2] = (float)3.36;
            data[0, 2, 3] = (float)3.58;
            data[0, 2, 4] = (float)3.72;
            data[0, 2, 5] = (float)3.04;
            data[0, 3, 0] = (float)22;
            data[0, 3, 1] = (float)3.24;
            data[0, 3, 2] = (float)3.48;
            data[0, 3, 3] = (float)3.70;
            data[0, 3, 4] = (float)3.85;
            data[0, 3, 5] = (float)3.15;
            // Slice 1 begins; its key 25 is the only header cell that differs from slice 0. Its
            // values sit a little above slice 0's at the same row and column, such as 3.05 against
            // 3.00 at row 16, column 25.
            data[1, 0, 0] = (float)25;
            data[1, 0, 1] = (float)25;
            data[1, 0, 2] = (float)30;
            data[1, 0, 3] = (float)35;
            data[1, 0, 4] = (float)40;
            data[1, 0, 5] = (float)46;
            data[1, 1, 0] = (float)16;
            data[1, 1, 1] = (float)3.05;
            data[1, 1, 2] = (float)3.28;
            data[1, 1, 3] = (float)3.49;
            data[1, 1, 4] = (float)3.63;
            data[1, 1, 5] = (float)2.97;
            data[1, 2, 0] = (float)19;
            data[1, 2, 1] = (float)3.18;
            data[1, 2, 2] = (float)3.42;
            data[1, 2, 3] = (float)3.64;
            data[1, 2, 4] = (float)3.79;
            data[1, 2, 5] = (float)3.09;
            data[1, 3, 0] = (float)22;
            data[1, 3, 1] = (float)3.29;
            data[1, 3, 2] = (float)3.54;
            data[1, 3, 3] = (float)3.77;
            data[1, 3, 4] = (float)3.92;
            data[1, 3, 5] = (float)3.20;
            data[2, 0, 0] = (float)27;
            data[2, 0, 1] = (float)25;
            data[2, 0, 2] = (float)30;
            data[2, 0, 3] = (float)35;
            data[2, 0, 4] = (float)40;
            data[2, 0, 5] = (float)46;
            data[2, 1, 0] = (float)16;
            data[2, 1, 1] = (float)3.10;
            data[2, 1, 2] = (float)3.33;
            data[2, 1, 3] = (float)3.55;
            data[2, 1, 4] = (float)3.69;
            data[2, 1, 5] = (float)3.02;
            data[2, 2, 0] = (float)19;
            data[2, 2, 1] = (float)3.24;
            data[2, 2, 2] = (float)3.48;
            data[2, 2, 3] = (float)3.70;
            data[2, 2, 4] = (float)3.85;
            data[2, 2, 5] = (float)3.15;
            data[2, 3, 0] = (float)22;
            data[2, 3, 1] = (float)3.35;
            data[2, 3, 2] = (float)3.60;
            data[2, 3, 3] = (float)3.83;
            data[2, 3, 4] = (float)3.98;
            data[2, 3, 5] = (float)3.25;
            data[3, 0, 0] = (float)29;
            data[3, 0, 1] = (float)25;
            data[3, 0, 2] = (float)30;
            data[3, 0, 3] = (float)35;
            data[3, 0, 4] = (float)40;
            data[3, 0, 5] = (float)46;
            data[3, 1, 0] = (float)16;
            data[3, 1, 1] = (float)3.11;
            data[3, 1, 2] = (float)3.34;
            data[3, 1, 3] = (float)3.56;
            data[3, 1, 4] = (float)3.70;
            data[3, 1, 5] = (float)3.02;
            data[3, 2, 0] = (float)19;
            data[3, 2, 1] = (float)3.25;
            data[3, 2, 2] = (float)3.49;
            data[3, 2, 3] = (float)3.71;
            data[3, 2, 4] = (float)3.86;
            data[3, 2, 5] = (float)3.15;
            data[3, 3, 0] = (float)22;
            data[3, 3, 1] = (float)3.36;
            data[3, 3, 2] = (float)3.61;
            data[3, 3, 3] = (float)3.84;
            data[3, 3, 4] = (float)3.99;
            data[3, 3, 5] = (float)3.26;
            data[4, 0, 0] = (float)32;
            data[4, 0, 1] = (float)25;
            data[4, 0, 2] = (float)30;
            data[4, 0, 3] = (float)35;
            data[4, 0, 4] = (float)40;
            data[4, 0, 5] = (float)46;
            data[4, 1, 0] = (float)16;
            data[4, 1, 1] = (float)3.12;
            data[4, 1, 2] = (float)3.35;
            data[4, 1, 3] = (float)3.56;
            data[4, 1, 4] = (float)3.71;
            data[4, 1, 5] = (float)3.03;
            data[4, 2, 0] = (float)19;
            data[4, 2, 1] = (float)3.25;
            data[4, 2, 2] = (float)3.50;
            data[4, 2, 3] = (float)3.72;
            data[4, 2, 4] = (float)3.87;
            data[4, 2, 5] = (float)3.16;
            data[4, 3, 0] = (float)22;
            data[4, 3, 1] = (float)3.37;
            data[4, 3, 2] = (float)3.62;
            data[4, 3, 3] = (float)3.85;
            data[4, 3, 4] = (float)4.00;
            data[4, 3, 5] = (float)3.27;
            // Assigned only after every cell is written, so Data never holds a partly filled array
            // from this constructor.
            Data = data;
        }
    }
}
