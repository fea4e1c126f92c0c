/*
 * Fills the same 5 by 4 by 6 layout as the sibling SensibleHeatCapacity table, with identical
 * slice, row and column keys. It differs only in the values in cells [i,1..3,1..5]. The
 * constructor assigns all 120 entries and passes them to TableBase through Comment and Data, and
 * TableBase decides how they are looked up.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_100PEY1E5_8xS_50PK1E5x2:TableBase
    {
        /// <summary>
        /// Construction is the only population step; nothing is read or calculated later.
        /// </summary>
        public SensibleHeatCapacityU_100PEY1E5_8xS_50PK1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The shape must match the indices used below. An index of 5, 4 or 6 or more in the
            // matching dimension would throw IndexOutOfRangeException.
            Data = new float?[5, 4, 6];

            // The slice keys run 23, 25, 27, 29 and 32, as in the sibling table.
            Data[0, 0, 0] = 23;
            Data[0, 0, 1] = 25;
            Data[0, 0, 2] = 30;
            Data[0, 0, 3] = 35;
            Data[0, 0, 4] = 40;
            Data[0, 0, 5] = 43;
            Data[0, 1, 0] = 16;
            // Most values are a little lower than at the same position in the sibling table, for
            // example 8.1 here against 8.9. Not all are, though: [0,3,3] is 4 here against 3.9
            // there.
            Data[0, 1, 1] = 8.1f;
            Data[0, 1, 2] = 7.7f;
            Data[0, 1, 3] = 7.4f;
            Data[0, 1, 4] = 6.6f;
            // Whole numbers such as 4 are int literals that convert implicitly to float?, so they
            // need no f suffix.
            Data[0, 1, 5] = 4;
            Data[0, 2, 0] = 19;
            Data[0, 2, 1] = 6.3f;
            Data[0, 2, 2] = 5.9f;
            Data[0, 2, 3] = 5.7f;
            Data[0, 2, 4] = 4.9f;
            Data[0, 2, 5] = 2.8f;
            // In every slice of this table, the row 3, column 5 cell holds the smallest value;
            // here it is 1.8.
            Data[0, 3, 0] = 22;
            Data[0, 3, 1] = 4.3f;
            Data[0, 3, 2] = 4.1f;
            Data[0, 3, 3] = 4;
            Data[0, 3, 4] = 3.3f;
            Data[0, 3, 5] = 1.8f;

            Data[1, 0, 0] = 25;
            Data[1, 0, 1] = 25;
            Data[1, 0, 2] = 30;
            Data[1, 0, 3] = 35;
            Data[1, 0, 4] = 40;
            Data[1, 0, 5] = 43;
            Data[1, 1, 0] = 16;
            Data[1, 1, 1] = 9.7f;
            Data[1, 1, 2] = 9.2f;
            Data[1, 1, 3] = 8.9f;
            Data[1, 1, 4] = 7.9f;
            Data[1, 1, 5] = 4.4f;
            Data[1, 2, 0] = 19;
            Data[1, 2, 1] = 7.6f;
            Data[1, 2, 2] = 7.2f;
            Data[1, 2, 3] = 6.9f;
            Data[1, 2, 4] = 6.2f;
            Data[1, 2, 5] = 3.7f;
            Data[1, 3, 0] = 22;
            Data[1, 3, 1] = 5.8f;
            Data[1, 3, 2] = 5.5f;
            Data[1, 3, 3] = 5.2f;
            Data[1, 3, 4] = 4.5f;
            Data[1, 3, 5] = 2.6f;

            Data[2, 0, 0] = 27;
            Data[2, 0, 1] = 25;
            Data[2, 0, 2] = 30;
            Data[2, 0, 3] = 35;
            Data[2, 0, 4] = 40;
            Data[2, 0, 5] = 43;
            Data[2, 1, 0] = 16;
            Data[2, 1, 1] = 11.2f;
            Data[2, 1, 2] = 10.6f;
            Data[2, 1, 3] = 10.2f;
            Data[2, 1, 4] = 8.7f;
            Data[2, 1, 5] = 4.6f;
            Data[2, 2, 0] = 19;
            Data[2, 2, 1] = 9.2f;
            Data[2, 2, 2] = 8.8f;
            Data[2, 2, 3] = 8.4f;
            Data[2, 2, 4] = 7.4f;
            Data[2, 2, 5] = 4.5f;
            Data[2, 3, 0] = 22;
            Data[2, 3, 1] = 7.2f;
            Data[2, 3, 2] = 6.9f;
            Data[2, 3, 3] = 6.6f;
            Data[2, 3, 4] = 5.8f;
            Data[2, 3, 5] = 3.3f;

            Data[3, 0, 0] = 29;
            Data[3, 0, 1] = 25;
            Data[3, 0, 2] = 30;
            Data[3, 0, 3] = 35;
            Data[3, 0, 4] = 40;
            Data[3, 0, 5] = 43;
            Data[3, 1, 0] = 16;
            Data[3, 1, 1] = 11.5f;
            Data[3, 1, 2] = 11;
            Data[3, 1, 3] = 10.5f;
            Data[3, 1, 4] = 8.9f;
            Data[3, 1, 5] = 4.6f;
            Data[3, 2, 0] = 19;
            Data[3, 2, 1] = 10.6f;
            Data[3, 2, 2] = 10.1f;
            Data[3, 2, 3] = 9.7f;
            Data[3, 2, 4] = 8.8f;
            Data[3, 2, 5] = 4.9f;
            Data[3, 3, 0] = 22;
            Data[3, 3, 1] = 8.7f;
            Data[3, 3, 2] = 8.3f;
            Data[3, 3, 3] = 7.9f;
            Data[3, 3, 4] = 7;
            Data[3, 3, 5] = 4.2f;

            // The last slice still falls across each row; for example, row 1 runs 11.7, 11.2,
            // 10.6, 9 and 4.7.
            Data[4, 0, 0] = 32;
            Data[4, 0, 1] = 25;
            Data[4, 0, 2] = 30;
            Data[4, 0, 3] = 35;
            Data[4, 0, 4] = 40;
            Data[4, 0, 5] = 43;
            Data[4, 1, 0] = 16;
            Data[4, 1, 1] = 11.7f;
            Data[4, 1, 2] = 11.2f;
            Data[4, 1, 3] = 10.6f;
            Data[4, 1, 4] = 9;
            Data[4, 1, 5] = 4.7f;
            Data[4, 2, 0] = 19;
            Data[4, 2, 1] = 10.8f;
            Data[4, 2, 2] = 10.3f;
            Data[4, 2, 3] = 9.8f;
            Data[4, 2, 4] = 8.9f;
            Data[4, 2, 5] = 5;
            Data[4, 3, 0] = 22;
            Data[4, 3, 1] = 8.8f;
            Data[4, 3, 2] = 8.4f;
            Data[4, 3, 3] = 8;
            Data[4, 3, 4] = 7.1f;
            Data[4, 3, 5] = 4.3f;
        }
    }
}
