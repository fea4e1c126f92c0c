/*
 * Builds a fixed 5 by 4 by 6 table of nullable floats and hands it to the TableBase base class
 * through the inherited Data member, with a text label in Comment. Nothing is computed: each of
 * the 120 cells is written once, then the finished array is published. Every slice along the first
 * index has the same shape, with row 0 and column 0 holding values shared by all slices, and the 3
 * by 5 block at rows 1 to 3, columns 1 to 5 holding that slice's own entries.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PEY1E5_8xS_125PU1E5 : TableBase
    {
        public SensibleHeatCapacityU_125PEY1E5_8xS_125PU1E5()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // The first index picks one of 5 slices, the second one of 4 rows and the third one of
            // 6 columns; float? would allow empty cells, but every cell is assigned below.
            float?[, ,] loc = new float?[5, 4, 6];
            // Only the corner [i,0,0] changes between slices, running 23, 25, 27, 29, 32, while
            // columns 1 to 5 of row 0 always hold 25, 30, 35, 40, 43.
            loc[0, 0, 0] = 23;
            loc[0, 0, 1] = 25;
            loc[0, 0, 2] = 30;
            loc[0, 0, 3] = 35;
            loc[0, 0, 4] = 40;
            loc[0, 0, 5] = 43;
            // Column 0 of rows 1, 2 and 3 holds 16, 19 and 22 in every slice.
            loc[0, 1, 0] = 16;
            // The double literal 9.3 needs the explicit (float?) cast because double does not
            // convert implicitly to float, whereas integer literals such as 16 convert without
            // one.
            loc[0, 1, 1] = (float?)9.3;
            loc[0, 1, 2] = (float?)9.2;
            loc[0, 1, 3] = (float?)8.9;
            loc[0, 1, 4] = (float?)7.5;
            loc[0, 1, 5] = (float?)4.7;
            loc[0, 2, 0] = 19;
            loc[0, 2, 1] = (float?)7.2;
            loc[0, 2, 2] = 7;
            loc[0, 2, 3] = (float?)6.8;
            loc[0, 2, 4] = (float?)5.7;
            loc[0, 2, 5] = (float?)3.4;
            loc[0, 3, 0] = 22;
            loc[0, 3, 1] = 5;
            loc[0, 3, 2] = (float?)4.8;
            loc[0, 3, 3] = (float?)4.7;
            loc[0, 3, 4] = (float?)3.7;
            loc[0, 3, 5] = (float?)2.1;
            loc[1, 0, 0] = 25;
            loc[1, 0, 1] = 25;
            loc[1, 0, 2] = 30;
            loc[1, 0, 3] = 35;
            loc[1, 0, 4] = 40;
            loc[1, 0, 5] = 43;
            loc[1, 1, 0] = 16;
            loc[1, 1, 1] = (float?)11.1;
            loc[1, 1, 2] = (float?)10.8;
            loc[1, 1, 3] = (float?)10.6;
            loc[1, 1, 4] = 9;
            loc[1, 1, 5] = (float?)5.4;
            loc[1, 2, 0] = 19;
            loc[1, 2, 1] = (float?)8.7;
            loc[1, 2, 2] = (float?)8.6;
            loc[1, 2, 3] = (float?)8.4;
            loc[1, 2, 4] = 7;
            loc[1, 2, 5] = (float?)4.4;
            loc[1, 3, 0] = 22;
            loc[1, 3, 1] = (float?)6.7;
            loc[1, 3, 2] = (float?)6.5;
            loc[1, 3, 3] = (float?)6.3;
            loc[1, 3, 4] = (float?)5.1;
            loc[1, 3, 5] = 3;
            // Reading by index: [2,2,3] is set to 10 below, the cell in the slice whose corner is
            // 27, the row whose column 0 is 19 and the column whose row 0 is 35.
            loc[2, 0, 0] = 27;
            loc[2, 0, 1] = 25;
            loc[2, 0, 2] = 30;
            loc[2, 0, 3] = 35;
            loc[2, 0, 4] = 40;
            loc[2, 0, 5] = 43;
            loc[2, 1, 0] = 16;
            loc[2, 1, 1] = 13;
            loc[2, 1, 2] = (float?)12.6;
            loc[2, 1, 3] = (float?)12.3;
            loc[2, 1, 4] = (float?)10.2;
            loc[2, 1, 5] = (float?)5.6;
            loc[2, 2, 0] = 19;
            loc[2, 2, 1] = (float?)10.5;
            loc[2, 2, 2] = (float?)10.3;
            loc[2, 2, 3] = 10;
            loc[2, 2, 4] = (float?)8.5;
            loc[2, 2, 5] = (float?)5.4;
            loc[2, 3, 0] = 22;
            loc[2, 3, 1] = (float?)8.3;
            loc[2, 3, 2] = (float?)8.2;
            loc[2, 3, 3] = (float?)7.9;
            loc[2, 3, 4] = (float?)6.6;
            loc[2, 3, 5] = 4;
            loc[3, 0, 0] = 29;
            loc[3, 0, 1] = 25;
            loc[3, 0, 2] = 30;
            loc[3, 0, 3] = 35;
            loc[3, 0, 4] = 40;
            loc[3, 0, 5] = 43;
            loc[3, 1, 0] = 16;
            loc[3, 1, 1] = (float?)13.6;
            loc[3, 1, 2] = (float?)13.2;
            loc[3, 1, 3] = (float?)12.8;
            loc[3, 1, 4] = (float?)10.3;
            loc[3, 1, 5] = (float?)5.7;
            loc[3, 2, 0] = 19;
            loc[3, 2, 1] = (float?)12.2;
            loc[3, 2, 2] = (float?)11.9;
            loc[3, 2, 3] = (float?)11.6;
            loc[3, 2, 4] = (float?)9.9;
            loc[3, 2, 5] = (float?)6.1;
            loc[3, 3, 0] = 22;
            loc[3, 3, 1] = 10;
            loc[3, 3, 2] = (float?)9.8;
            loc[3, 3, 3] = (float?)9.5;
            loc[3, 3, 4] = 8;
            loc[3, 3, 5] = 5;
            // Along every entry row of this table the values fall strictly from column 1 to column
            // 5, e.g. [4,1,*] goes 13.8, 13.4, 13, 10.5, 5.8.
            loc[4, 0, 0] = 32;
            loc[4, 0, 1] = 25;
            loc[4, 0, 2] = 30;
            loc[4, 0, 3] = 35;
            loc[4, 0, 4] = 40;
            loc[4, 0, 5] = 43;
            loc[4, 1, 0] = 16;
            loc[4, 1, 1] = (float?)13.8;
            loc[4, 1, 2] = (float?)13.4;
            loc[4, 1, 3] = 13;
            loc[4, 1, 4] = (float?)10.5;
            loc[4, 1, 5] = (float?)5.8;
            loc[4, 2, 0] = 19;
            loc[4, 2, 1] = (float?)12.4;
            loc[4, 2, 2] = 12;
            loc[4, 2, 3] = (float?)11.8;
            loc[4, 2, 4] = 10;
            loc[4, 2, 5] = (float?)6.1;
            loc[4, 3, 0] = 22;
            loc[4, 3, 1] = (float?)10.2;
            loc[4, 3, 2] = (float?)9.9;
            loc[4, 3, 3] = (float?)9.6;
            loc[4, 3, 4] = (float?)8.2;
            loc[4, 3, 5] = (float?)5.1;
            // Data is assigned only once all cells have been written.
            this.Data = loc;
        }
    }
}
