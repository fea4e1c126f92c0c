/*
 * Fills a second table with the same 5 by 4 by 6 layout and the same row 0 and column 0 values as
 * the preceding class, then assigns it to the inherited Data member with the same Comment text.
 * Only the entries in rows 1 to 3, columns 1 to 5 differ, and some rows repeat the first table
 * exactly, such as [3,1,*] and [4,1,*]. Each class holds its own literals, so changing a value in
 * one leaves the other untouched.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PEY1E5_8xS_60PF1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_125PEY1E5_8xS_60PF1E5x2()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // All 120 cells are assigned below before Data is set, so no element stays null even
            // though the element type is float?.
            float?[, ,] loc = new float?[5, 4, 6];
            // The corners [i,0,0] again run 23, 25, 27, 29, 32 across the slices, and row 0
            // columns 1 to 5 hold 25, 30, 35, 40, 43 in each.
            loc[0, 0, 0] = 23;
            loc[0, 0, 1] = 25;
            loc[0, 0, 2] = 30;
            loc[0, 0, 3] = 35;
            loc[0, 0, 4] = 40;
            loc[0, 0, 5] = 43;
            loc[0, 1, 0] = 16;
            // Entries here also fall strictly from column 1 to column 5 along every row, e.g.
            // [0,1,*] reads 10.4, 10.1, 9.8, 8.4, 5.2.
            loc[0, 1, 1] = (float?)10.4;
            loc[0, 1, 2] = (float?)10.1;
            loc[0, 1, 3] = (float?)9.8;
            loc[0, 1, 4] = (float?)8.4;
            loc[0, 1, 5] = (float?)5.2;
            loc[0, 2, 0] = 19;
            loc[0, 2, 1] = 	(float?)7.6;
            loc[0, 2, 2] = (float?)7.4;
            loc[0, 2, 3] = (float?)7.2;
            // A whole number such as 6 needs no cast because an int literal converts implicitly to
            // float?, while decimal literals keep the (float?) cast since double does not.
            loc[0, 2, 4] = 6;
            loc[0, 2, 5] = (float?)3.8;
            loc[0, 3, 0] = 22;
            loc[0, 3, 1] = (float?)4.9;
            loc[0, 3, 2] = (float?)4.7;
            loc[0, 3, 3] = (float?)4.6;
            loc[0, 3, 4] = (float?)3.7;
            loc[0, 3, 5] = (float?)2.1;
            loc[1, 0, 0] = 25;
            loc[1, 0, 1] = 25;
            loc[1, 0, 2] = 30;
            loc[1, 0, 3] = 35;
            loc[1, 0, 4] = 40;
            loc[1, 0, 5] = 43;
            loc[1, 1, 0] = 16;
            loc[1, 1, 1] = (float?)12.5;
            loc[1, 1, 2] = (float?)12.1;
            loc[1, 1, 3] = (float?)11.8;
            loc[1, 1, 4] = (float?)9.9;
            loc[1, 1, 5] = (float?)5.4;
            loc[1, 2, 0] = 19;
            loc[1, 2, 1] = (float?)9.6;
            loc[1, 2, 2] = (float?)9.4;
            loc[1, 2, 3] = (float?)9.1;
            loc[1, 2, 4] = (float?)7.7;
            loc[1, 2, 5] = 5;
            loc[1, 3, 0] = 22;
            loc[1, 3, 1] = 7;
            loc[1, 3, 2] = (float?)6.7;
            loc[1, 3, 3] = (float?)6.5;
            loc[1, 3, 4] = (float?)5.4;
            loc[1, 3, 5] = (float?)3.3;
            loc[2, 0, 0] = 27;
            loc[2, 0, 1] = 25;
            loc[2, 0, 2] = 30;
            loc[2, 0, 3] = 35;
            loc[2, 0, 4] = 40;
            loc[2, 0, 5] = 43;
            loc[2, 1, 0] = 16;
            loc[2, 1, 1] = (float?)13.4;
            loc[2, 1, 2] = 13;
            loc[2, 1, 3] = (float?)12.6;
            loc[2, 1, 4] = (float?)10.2;
            loc[2, 1, 5] = (float?)5.6;
            loc[2, 2, 0] = 19;
            loc[2, 2, 1] = (float?)11.8;
            loc[2, 2, 2] = (float?)11.5;
            loc[2, 2, 3] = (float?)11.2;
            loc[2, 2, 4] = (float?)9.6;
            loc[2, 2, 5] = 6;
            loc[2, 3, 0] = 22;
            loc[2, 3, 1] = (float?)9.1;
            loc[2, 3, 2] = (float?)8.7;
            loc[2, 3, 3] = (float?)8.6;
            loc[2, 3, 4] = (float?)7.2;
            loc[2, 3, 5] = (float?)4.5;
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
            // Unlike the first table, in slices 3 and 4 the row with 19 in column 0 holds larger
            // entries than the row with 16, e.g. 13.8 at [3,2,1] against 13.6 at [3,1,1], so
            // entries do not fall from row 1 to row 3 everywhere.
            loc[3, 2, 0] = 19;
            loc[3, 2, 1] = (float?)13.8;
            loc[3, 2, 2] = (float?)13.4;
            loc[3, 2, 3] = (float?)13.2;
            loc[3, 2, 4] = (float?)11.1;
            loc[3, 2, 5] = (float?)6.1;
            loc[3, 3, 0] = 22;
            loc[3, 3, 1] = (float?)11.2;
            loc[3, 3, 2] = (float?)10.8;
            loc[3, 3, 3] = (float?)10.5;
            loc[3, 3, 4] = (float?)8.9;
            loc[3, 3, 5] = (float?)5.7;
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
            // This 14 at [4,2,1] is the largest entry in the table: slice corner 32, row with 19
            // in column 0, column with 25 in row 0.
            loc[4, 2, 1] = 14;
            loc[4, 2, 2] = (float?)13.6;
            loc[4, 2, 3] = (float?)13.3;
            loc[4, 2, 4] = (float?)11.2;
            loc[4, 2, 5] = (float?)6.1;
            loc[4, 3, 0] = 22;
            loc[4, 3, 1] = (float?)11.4;
            loc[4, 3, 2] = 11;
            loc[4, 3, 3] = (float?)10.7;
            loc[4, 3, 4] = (float?)9.1;
            loc[4, 3, 5] = (float?)5.8;
            // Publishes the finished array; the class adds nothing beyond this constructor and its
            // inherited members.
            this.Data = loc;
        }
    }
}
