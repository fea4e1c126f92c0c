/*
 * Builds a fixed three-dimensional lookup grid in code and hands it, with a source note, to the
 * inherited Comment and Data members. The grid holds nine slices. In each slice the first row and
 * first column are axis headings, the corner cell [s,0,0] holds the slice's own key, and a
 * five-by-ten block holds the values. Keys run from 50 to 130 in steps of 10. The heading row is
 * 16, 18, 20, 22, 24 and the heading column runs from -7.6 to 11.8, the same in every slice. All
 * the work happens in the constructor, so a new instance carries the complete grid and needs no
 * later setup call.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Keeps no state of its own beyond what the constructor stores in the base members. Each
    /// instance allocates a new 594-cell array, so two instances hold equal values but separate
    /// array objects.
    /// </summary>
    internal class OUCorrectedHeatingCapacity25HP: TableBase
    {
        /// <summary>
        /// Fills every cell by explicit assignment, slice by slice and row by row, then stores the
        /// array last. Each slice writes all 66 of its cells (6 heading cells plus 10 rows of 6),
        /// so no element of the nullable array is still null once the constructor returns.
        /// </summary>
        public OUCorrectedHeatingCapacity25HP()
        {
            // Records the spreadsheet the text names as the source of these values. The text is
            // only stored and is never checked against the numbers, so an edit to the grid below
            // does not change it, and an edit to it does not change the grid.
            Comment = "FROM FILE GHP Capacity ratio of outdoor unit(20120419).xls";

            // The dimensions are [slice, row, column] = [9, 11, 6]. There are 9 slices for keys 50
            // to 130, 11 rows for one heading row plus ten data rows, and 6 columns for one
            // heading column plus five data columns. Adding a key, row or column means enlarging
            // the matching size here, or the new index throws IndexOutOfRangeException. Because
            // the element type is float?, a cell that is never written reads as null rather than
            // 0.
            var table = new float?[9, 11, 6];

            {
                // In the slice 0 heading row, the corner [0,0,0] holds this slice's key 50, and
                // cells [0,0,1..5] hold the column headings 16, 18, 20, 22, 24. Every later slice
                // repeats the same five headings and changes only its corner key, so row 0 of any
                // slice maps a heading to a column index.
                table[0, 0, 0] = 50;
                table[0, 0, 1] = 16;
                table[0, 0, 2] = 18;
                table[0, 0, 3] = 20;
                table[0, 0, 4] = 22;
                table[0, 0, 5] = 24;
                // Data rows start at row index 1. Column 0 of each row is the row heading (-7.6
                // here), and columns 1 to 5 line up with headings 16 to 24. Rows 1, 2 and 3
                // (headings -7.6, -5.6, -3.7) carry identical values in this slice and in every
                // later one.
                table[0, 1, 0] = -7.6f;
                table[0, 1, 1] = 54.2f;
                table[0, 1, 2] = 54.4f;
                table[0, 1, 3] = 54.7f;
                table[0, 1, 4] = 54.7f;
                table[0, 1, 5] = 54.7f;
                table[0, 2, 0] = -5.6f;
                table[0, 2, 1] = 54.2f;
                table[0, 2, 2] = 54.4f;
                table[0, 2, 3] = 54.7f;
                table[0, 2, 4] = 54.7f;
                table[0, 2, 5] = 54.7f;
                table[0, 3, 0] = -3.7f;
                table[0, 3, 1] = 54.2f;
                table[0, 3, 2] = 54.4f;
                table[0, 3, 3] = 54.7f;
                table[0, 3, 4] = 54.7f;
                table[0, 3, 5] = 54.7f;
                // Row 4 (heading -0.7) is the first row whose values differ from the three rows
                // above. In this slice they rise slightly across the columns, from 54.7 at heading
                // 16 to a peak of 55.4 at heading 22.
                table[0, 4, 0] = -0.7f;
                table[0, 4, 1] = 54.7f;
                table[0, 4, 2] = 54.8f;
                table[0, 4, 3] = 55.2f;
                table[0, 4, 4] = 55.4f;
                table[0, 4, 5] = 55.3f;
                // From row 5 (heading 2.2) onward, the values in slice 0 fall from left to right,
                // for example from 52.5 at heading 16 to 51.5 at heading 24. Rows 1 to 4 run the
                // other way.
                table[0, 5, 0] = 2.2f;
                table[0, 5, 1] = 52.5f;
                table[0, 5, 2] = 52.5f;
                table[0, 5, 3] = 52.5f;
                table[0, 5, 4] = 52;
                table[0, 5, 5] = 51.5f;
                table[0, 6, 0] = 4.1f;
                table[0, 6, 1] = 51.4f;
                table[0, 6, 2] = 50.8f;
                table[0, 6, 3] = 50.2f;
                table[0, 6, 4] = 48.4f;
                table[0, 6, 5] = 48;
                // Rows 7 to 10 (headings 6, 7.9, 9.8, 11.8) repeat one set of five values within
                // every slice. In slice 0 the heading-20 column of these rows equals the key, 50.
                // The same holds for keys 60 to 100, which gives a quick consistency check when
                // those slices are edited.
                table[0, 7, 0] = 6;
                table[0, 7, 1] = 51.2f;
                table[0, 7, 2] = 50.2f;
                table[0, 7, 3] = 50;
                table[0, 7, 4] = 48.7f;
                table[0, 7, 5] = 47.2f;
                // Row 8 repeats row 7 value for value. Changing only one of rows 7 to 10 would
                // break the repetition that all nine slices share.
                table[0, 8, 0] = 7.9f;
                table[0, 8, 1] = 51.2f;
                table[0, 8, 2] = 50.2f;
                table[0, 8, 3] = 50;
                table[0, 8, 4] = 48.7f;
                table[0, 8, 5] = 47.2f;
                table[0, 9, 0] = 9.8f;
                table[0, 9, 1] = 51.2f;
                table[0, 9, 2] = 50.2f;
                table[0, 9, 3] = 50;
                table[0, 9, 4] = 48.7f;
                table[0, 9, 5] = 47.2f;
                table[0, 10, 0] = 11.8f;
                table[0, 10, 1] = 51.2f;
                table[0, 10, 2] = 50.2f;
                table[0, 10, 3] = 50;
                table[0, 10, 4] = 48.7f;
                table[0, 10, 5] = 47.2f;

                // Slice 1, key 60, uses the same layout. Worked lookup: the slice with corner 60,
                // the row whose column 0 is 6, and the column whose heading is 20 give [1,7,3] =
                // 60. The row headed 2.2 under heading 24 gives [1,5,5] = 60 as well, so a value
                // alone does not identify its cell.
                table[1, 0, 0] = 60;
                table[1, 0, 1] = 16;
                table[1, 0, 2] = 18;
                table[1, 0, 3] = 20;
                table[1, 0, 4] = 22;
                table[1, 0, 5] = 24;
                table[1, 1, 0] = -7.6f;
                table[1, 1, 1] = 62.6f;
                table[1, 1, 2] = 62.7f;
                table[1, 1, 3] = 63.1f;
                table[1, 1, 4] = 63.1f;
                table[1, 1, 5] = 63.1f;
                table[1, 2, 0] = -5.6f;
                table[1, 2, 1] = 62.6f;
                table[1, 2, 2] = 62.7f;
                table[1, 2, 3] = 63.1f;
                table[1, 2, 4] = 63.1f;
                table[1, 2, 5] = 63.1f;
                table[1, 3, 0] = -3.7f;
                table[1, 3, 1] = 62.6f;
                table[1, 3, 2] = 62.7f;
                table[1, 3, 3] = 63.1f;
                table[1, 3, 4] = 63.1f;
                table[1, 3, 5] = 63.1f;
                // Row 4 again peaks at heading 22 (64). That is about one unit above the 63.1 that
                // rows 1 to 3 hold under headings 20 to 24.
                table[1, 4, 0] = -0.7f;
                table[1, 4, 1] = 63.3f;
                table[1, 4, 2] = 63.4f;
                table[1, 4, 3] = 63.8f;
                table[1, 4, 4] = 64;
                table[1, 4, 5] = 63.9f;
                table[1, 5, 0] = 2.2f;
                table[1, 5, 1] = 62.4f;
                table[1, 5, 2] = 62.4f;
                table[1, 5, 3] = 61.8f;
                table[1, 5, 4] = 61.2f;
                table[1, 5, 5] = 60;
                table[1, 6, 0] = 4.1f;
                table[1, 6, 1] = 61.6f;
                table[1, 6, 2] = 61;
                table[1, 6, 3] = 60.6f;
                table[1, 6, 4] = 60;
                table[1, 6, 5] = 57.6f;
                table[1, 7, 0] = 6;
                table[1, 7, 1] = 61.4f;
                table[1, 7, 2] = 60.2f;
                table[1, 7, 3] = 60;
                table[1, 7, 4] = 58.4f;
                table[1, 7, 5] = 56.6f;
                table[1, 8, 0] = 7.9f;
                table[1, 8, 1] = 61.4f;
                table[1, 8, 2] = 60.2f;
                table[1, 8, 3] = 60;
                table[1, 8, 4] = 58.4f;
                table[1, 8, 5] = 56.6f;
                table[1, 9, 0] = 9.8f;
                table[1, 9, 1] = 61.4f;
                table[1, 9, 2] = 60.2f;
                table[1, 9, 3] = 60;
                table[1, 9, 4] = 58.4f;
                table[1, 9, 5] = 56.6f;
                table[1, 10, 0] = 11.8f;
                table[1, 10, 1] = 61.4f;
                table[1, 10, 2] = 60.2f;
                table[1, 10, 3] = 60;
                table[1, 10, 4] = 58.4f;
                table[1, 10, 5] = 56.6f;

                // Slice 2, key 70. Unlike slices 0 and 1, row 4 here peaks at heading 18 (74.7)
                // and falls to 73.4 at heading 24. Rows 1 to 3 also drop back to 72.8 at heading
                // 24 instead of staying flat.
                table[2, 0, 0] = 70;
                table[2, 0, 1] = 16;
                table[2, 0, 2] = 18;
                table[2, 0, 3] = 20;
                table[2, 0, 4] = 22;
                table[2, 0, 5] = 24;
                table[2, 1, 0] = -7.6f;
                table[2, 1, 1] = 72.8f;
                table[2, 1, 2] = 73;
                table[2, 1, 3] = 73.5f;
                table[2, 1, 4] = 73.6f;
                table[2, 1, 5] = 72.8f;
                table[2, 2, 0] = -5.6f;
                table[2, 2, 1] = 72.8f;
                table[2, 2, 2] = 73;
                table[2, 2, 3] = 73.5f;
                table[2, 2, 4] = 73.6f;
                table[2, 2, 5] = 72.8f;
                table[2, 3, 0] = -3.7f;
                table[2, 3, 1] = 72.8f;
                table[2, 3, 2] = 73;
                table[2, 3, 3] = 73.5f;
                table[2, 3, 4] = 73.6f;
                table[2, 3, 5] = 72.8f;
                table[2, 4, 0] = -0.7f;
                table[2, 4, 1] = 74.5f;
                table[2, 4, 2] = 74.7f;
                table[2, 4, 3] = 74.1f;
                table[2, 4, 4] = 74;
                table[2, 4, 5] = 73.4f;
                table[2, 5, 0] = 2.2f;
                // Row 5 holds 72.8 under both headings 16 and 18. That equals what rows 1 to 3
                // hold under heading 16 in this slice.
                table[2, 5, 1] = 72.8f;
                table[2, 5, 2] = 72.8f;
                table[2, 5, 3] = 71.4f;
                table[2, 5, 4] = 70.7f;
                table[2, 5, 5] = 69.3f;
                table[2, 6, 0] = 4.1f;
                table[2, 6, 1] = 71.9f;
                table[2, 6, 2] = 71.1f;
                table[2, 6, 3] = 70.7f;
                table[2, 6, 4] = 68.6f;
                table[2, 6, 5] = 67.9f;
                table[2, 7, 0] = 6;
                table[2, 7, 1] = 71.6f;
                table[2, 7, 2] = 70.3f;
                table[2, 7, 3] = 70;
                table[2, 7, 4] = 68.2f;
                table[2, 7, 5] = 66.1f;
                table[2, 8, 0] = 7.9f;
                table[2, 8, 1] = 71.6f;
                table[2, 8, 2] = 70.3f;
                table[2, 8, 3] = 70;
                table[2, 8, 4] = 68.2f;
                table[2, 8, 5] = 66.1f;
                table[2, 9, 0] = 9.8f;
                table[2, 9, 1] = 71.6f;
                table[2, 9, 2] = 70.3f;
                table[2, 9, 3] = 70;
                table[2, 9, 4] = 68.2f;
                table[2, 9, 5] = 66.1f;
                table[2, 10, 0] = 11.8f;
                table[2, 10, 1] = 71.6f;
                table[2, 10, 2] = 70.3f;
                table[2, 10, 3] = 70;
                table[2, 10, 4] = 68.2f;
                table[2, 10, 5] = 66.1f;

                // Slice 3, key 80. Here rows 1 to 3 peak at heading 20 (81.8) and then fall to
                // 80.2 at heading 24.
                table[3, 0, 0] = 80;
                table[3, 0, 1] = 16;
                table[3, 0, 2] = 18;
                table[3, 0, 3] = 20;
                table[3, 0, 4] = 22;
                table[3, 0, 5] = 24;
                table[3, 1, 0] = -7.6f;
                table[3, 1, 1] = 81.2f;
                table[3, 1, 2] = 81.4f;
                table[3, 1, 3] = 81.8f;
                table[3, 1, 4] = 81.1f;
                table[3, 1, 5] = 80.2f;
                table[3, 2, 0] = -5.6f;
                table[3, 2, 1] = 81.2f;
                table[3, 2, 2] = 81.4f;
                table[3, 2, 3] = 81.8f;
                table[3, 2, 4] = 81.1f;
                table[3, 2, 5] = 80.2f;
                table[3, 3, 0] = -3.7f;
                table[3, 3, 1] = 81.2f;
                table[3, 3, 2] = 81.4f;
                table[3, 3, 3] = 81.8f;
                table[3, 3, 4] = 81.1f;
                table[3, 3, 5] = 80.2f;
                table[3, 4, 0] = -0.7f;
                table[3, 4, 1] = 83.1f;
                table[3, 4, 2] = 83.3f;
                table[3, 4, 3] = 82.7f;
                table[3, 4, 4] = 81.8f;
                table[3, 4, 5] = 81.1f;
                table[3, 5, 0] = 2.2f;
                table[3, 5, 1] = 82.4f;
                table[3, 5, 2] = 82.4f;
                // Row 5 holds 80 under both headings 20 and 22. Traced from the keys, [3,5,3] is
                // reached by slice key 80, row heading 2.2 and column heading 20.
                table[3, 5, 3] = 80;
                table[3, 5, 4] = 80;
                table[3, 5, 5] = 76.8f;
                table[3, 6, 0] = 4.1f;
                table[3, 6, 1] = 82.2f;
                table[3, 6, 2] = 81.3f;
                table[3, 6, 3] = 79.2f;
                table[3, 6, 4] = 77.4f;
                table[3, 6, 5] = 76;
                table[3, 7, 0] = 6;
                table[3, 7, 1] = 81.8f;
                table[3, 7, 2] = 80.3f;
                table[3, 7, 3] = 80;
                table[3, 7, 4] = 77.9f;
                table[3, 7, 5] = 75.5f;
                table[3, 8, 0] = 7.9f;
                table[3, 8, 1] = 81.8f;
                table[3, 8, 2] = 80.3f;
                table[3, 8, 3] = 80;
                table[3, 8, 4] = 77.9f;
                table[3, 8, 5] = 75.5f;
                table[3, 9, 0] = 9.8f;
                table[3, 9, 1] = 81.8f;
                table[3, 9, 2] = 80.3f;
                table[3, 9, 3] = 80;
                table[3, 9, 4] = 77.9f;
                table[3, 9, 5] = 75.5f;
                table[3, 10, 0] = 11.8f;
                table[3, 10, 1] = 81.8f;
                table[3, 10, 2] = 80.3f;
                table[3, 10, 3] = 80;
                table[3, 10, 4] = 77.9f;
                table[3, 10, 5] = 75.5f;

                // Slice 4, key 90, is the first slice where the low rows stay well below the key.
                // Rows 1 to 4 stay between 82.4 and 85.1, while rows 5 to 10 reach 84.6 to 92.4.
                table[4, 0, 0] = 90;
                table[4, 0, 1] = 16;
                table[4, 0, 2] = 18;
                table[4, 0, 3] = 20;
                table[4, 0, 4] = 22;
                table[4, 0, 5] = 24;
                table[4, 1, 0] = -7.6f;
                table[4, 1, 1] = 82.4f;
                table[4, 1, 2] = 82.6f;
                table[4, 1, 3] = 83.1f;
                table[4, 1, 4] = 83.2f;
                table[4, 1, 5] = 83.2f;
                table[4, 2, 0] = -5.6f;
                table[4, 2, 1] = 82.4f;
                table[4, 2, 2] = 82.6f;
                table[4, 2, 3] = 83.1f;
                table[4, 2, 4] = 83.2f;
                table[4, 2, 5] = 83.2f;
                table[4, 3, 0] = -3.7f;
                table[4, 3, 1] = 82.4f;
                table[4, 3, 2] = 82.6f;
                table[4, 3, 3] = 83.1f;
                table[4, 3, 4] = 83.2f;
                table[4, 3, 5] = 83.2f;
                table[4, 4, 0] = -0.7f;
                table[4, 4, 1] = 84.4f;
                table[4, 4, 2] = 84.6f;
                table[4, 4, 3] = 85.1f;
                table[4, 4, 4] = 85.1f;
                table[4, 4, 5] = 83.7f;
                table[4, 5, 0] = 2.2f;
                // Row 5 starts at 90 under heading 16, equal to the key, and falls to 84.6 under
                // heading 24.
                table[4, 5, 1] = 90;
                table[4, 5, 2] = 89.1f;
                table[4, 5, 3] = 88.2f;
                table[4, 5, 4] = 86.4f;
                table[4, 5, 5] = 84.6f;
                table[4, 6, 0] = 4.1f;
                // Row 6 holds the largest value in this slice, 92.4 at heading 16, against 92.1 in
                // rows 7 to 10. From heading 20 onward, rows 7 to 10 are the larger ones.
                table[4, 6, 1] = 92.4f;
                table[4, 6, 2] = 91.4f;
                table[4, 6, 3] = 89.1f;
                table[4, 6, 4] = 87.1f;
                table[4, 6, 5] = 84.6f;
                table[4, 7, 0] = 6;
                table[4, 7, 1] = 92.1f;
                table[4, 7, 2] = 90.4f;
                table[4, 7, 3] = 90;
                table[4, 7, 4] = 87.7f;
                table[4, 7, 5] = 85;
                table[4, 8, 0] = 7.9f;
                table[4, 8, 1] = 92.1f;
                table[4, 8, 2] = 90.4f;
                table[4, 8, 3] = 90;
                table[4, 8, 4] = 87.7f;
                table[4, 8, 5] = 85;
                table[4, 9, 0] = 9.8f;
                table[4, 9, 1] = 92.1f;
                table[4, 9, 2] = 90.4f;
                table[4, 9, 3] = 90;
                table[4, 9, 4] = 87.7f;
                table[4, 9, 5] = 85;
                table[4, 10, 0] = 11.8f;
                table[4, 10, 1] = 92.1f;
                table[4, 10, 2] = 90.4f;
                table[4, 10, 3] = 90;
                table[4, 10, 4] = 87.7f;
                table[4, 10, 5] = 85;

                // Slice 5, key 100, is the last slice whose heading-20 value in rows 7 to 10
                // equals its key (100). Rows 1 to 4 stay between 82.9 and 86.2.
                table[5, 0, 0] = 100;
                table[5, 0, 1] = 16;
                table[5, 0, 2] = 18;
                table[5, 0, 3] = 20;
                table[5, 0, 4] = 22;
                table[5, 0, 5] = 24;
                table[5, 1, 0] = -7.6f;
                table[5, 1, 1] = 82.9f;
                table[5, 1, 2] = 83.1f;
                table[5, 1, 3] = 83.8f;
                table[5, 1, 4] = 83.8f;
                table[5, 1, 5] = 83.7f;
                table[5, 2, 0] = -5.6f;
                table[5, 2, 1] = 82.9f;
                table[5, 2, 2] = 83.1f;
                table[5, 2, 3] = 83.8f;
                table[5, 2, 4] = 83.8f;
                table[5, 2, 5] = 83.7f;
                table[5, 3, 0] = -3.7f;
                table[5, 3, 1] = 82.9f;
                table[5, 3, 2] = 83.1f;
                table[5, 3, 3] = 83.8f;
                table[5, 3, 4] = 83.8f;
                table[5, 3, 5] = 83.7f;
                table[5, 4, 0] = -0.7f;
                table[5, 4, 1] = 85.1f;
                table[5, 4, 2] = 85.3f;
                table[5, 4, 3] = 86.1f;
                table[5, 4, 4] = 86.2f;
                table[5, 4, 5] = 85.9f;
                table[5, 5, 0] = 2.2f;
                // Row 5 steps up sharply from row 4. At heading 16 it moves from 85.1 to 100.3, a
                // difference of 15.2 between the rows headed -0.7 and 2.2.
                table[5, 5, 1] = 100.3f;
                table[5, 5, 2] = 99.1f;
                table[5, 5, 3] = 98;
                table[5, 5, 4] = 94.5f;
                table[5, 5, 5] = 90.3f;
                table[5, 6, 0] = 4.1f;
                table[5, 6, 1] = 101.7f;
                table[5, 6, 2] = 100.6f;
                table[5, 6, 3] = 99.5f;
                table[5, 6, 4] = 95.8f;
                table[5, 6, 5] = 91.6f;
                table[5, 7, 0] = 6;
                table[5, 7, 1] = 102.3f;
                table[5, 7, 2] = 100.4f;
                table[5, 7, 3] = 100;
                table[5, 7, 4] = 97.4f;
                table[5, 7, 5] = 94.4f;
                table[5, 8, 0] = 7.9f;
                table[5, 8, 1] = 102.3f;
                table[5, 8, 2] = 100.4f;
                table[5, 8, 3] = 100;
                table[5, 8, 4] = 97.4f;
                table[5, 8, 5] = 94.4f;
                table[5, 9, 0] = 9.8f;
                table[5, 9, 1] = 102.3f;
                table[5, 9, 2] = 100.4f;
                table[5, 9, 3] = 100;
                table[5, 9, 4] = 97.4f;
                table[5, 9, 5] = 94.4f;
                table[5, 10, 0] = 11.8f;
                table[5, 10, 1] = 102.3f;
                table[5, 10, 2] = 100.4f;
                table[5, 10, 3] = 100;
                table[5, 10, 4] = 97.4f;
                table[5, 10, 5] = 94.4f;

                // Slice 6, key 110. From here on the heading-20 value in rows 7 to 10 no longer
                // equals the key: it is 102.5, not 110. Rows 1 to 3 hold 84 to 84.7, close to
                // slice 5.
                table[6, 0, 0] = 110;
                table[6, 0, 1] = 16;
                table[6, 0, 2] = 18;
                table[6, 0, 3] = 20;
                table[6, 0, 4] = 22;
                table[6, 0, 5] = 24;
                table[6, 1, 0] = -7.6f;
                table[6, 1, 1] = 84;
                table[6, 1, 2] = 84.2f;
                table[6, 1, 3] = 84.7f;
                table[6, 1, 4] = 84.7f;
                table[6, 1, 5] = 84.7f;
                table[6, 2, 0] = -5.6f;
                table[6, 2, 1] = 84;
                table[6, 2, 2] = 84.2f;
                table[6, 2, 3] = 84.7f;
                table[6, 2, 4] = 84.7f;
                table[6, 2, 5] = 84.7f;
                table[6, 3, 0] = -3.7f;
                table[6, 3, 1] = 84;
                table[6, 3, 2] = 84.2f;
                table[6, 3, 3] = 84.7f;
                table[6, 3, 4] = 84.7f;
                table[6, 3, 5] = 84.7f;
                table[6, 4, 0] = -0.7f;
                table[6, 4, 1] = 86.3f;
                table[6, 4, 2] = 86.5f;
                table[6, 4, 3] = 87.2f;
                table[6, 4, 4] = 87.2f;
                table[6, 4, 5] = 87;
                table[6, 5, 0] = 2.2f;
                // Row 5 steps from the row-4 level near 87 to 102.7 at heading 16, a step of 16.4
                // between the rows headed -0.7 and 2.2.
                table[6, 5, 1] = 102.7f;
                table[6, 5, 2] = 101.5f;
                table[6, 5, 3] = 100.5f;
                table[6, 5, 4] = 96.8f;
                table[6, 5, 5] = 92.5f;
                table[6, 6, 0] = 4.1f;
                table[6, 6, 1] = 104.2f;
                table[6, 6, 2] = 103.1f;
                table[6, 6, 3] = 102;
                table[6, 6, 4] = 98.2f;
                table[6, 6, 5] = 93.9f;
                table[6, 7, 0] = 6;
                table[6, 7, 1] = 104.9f;
                table[6, 7, 2] = 102.9f;
                table[6, 7, 3] = 102.5f;
                table[6, 7, 4] = 99.8f;
                table[6, 7, 5] = 96.8f;
                table[6, 8, 0] = 7.9f;
                table[6, 8, 1] = 104.9f;
                table[6, 8, 2] = 102.9f;
                table[6, 8, 3] = 102.5f;
                table[6, 8, 4] = 99.8f;
                table[6, 8, 5] = 96.8f;
                table[6, 9, 0] = 9.8f;
                table[6, 9, 1] = 104.9f;
                table[6, 9, 2] = 102.9f;
                table[6, 9, 3] = 102.5f;
                table[6, 9, 4] = 99.8f;
                table[6, 9, 5] = 96.8f;
                table[6, 10, 0] = 11.8f;
                table[6, 10, 1] = 104.9f;
                table[6, 10, 2] = 102.9f;
                table[6, 10, 3] = 102.5f;
                table[6, 10, 4] = 99.8f;
                table[6, 10, 5] = 96.8f;

                // Slice 7, key 120. Its largest value, 108.1 at heading 16 in rows 7 to 10, stays
                // below the key. Rows 1 to 3 are nearly flat, from 84.6 to 85.
                table[7, 0, 0] = 120;
                table[7, 0, 1] = 16;
                table[7, 0, 2] = 18;
                table[7, 0, 3] = 20;
                table[7, 0, 4] = 22;
                table[7, 0, 5] = 24;
                table[7, 1, 0] = -7.6f;
                table[7, 1, 1] = 84.6f;
                table[7, 1, 2] = 84.9f;
                table[7, 1, 3] = 85;
                table[7, 1, 4] = 85;
                table[7, 1, 5] = 85;
                table[7, 2, 0] = -5.6f;
                table[7, 2, 1] = 84.6f;
                table[7, 2, 2] = 84.9f;
                table[7, 2, 3] = 85;
                table[7, 2, 4] = 85;
                table[7, 2, 5] = 85;
                table[7, 3, 0] = -3.7f;
                table[7, 3, 1] = 84.6f;
                table[7, 3, 2] = 84.9f;
                table[7, 3, 3] = 85;
                table[7, 3, 4] = 85;
                table[7, 3, 5] = 85;
                table[7, 4, 0] = -0.7f;
                table[7, 4, 1] = 87;
                table[7, 4, 2] = 87.3f;
                table[7, 4, 3] = 88;
                table[7, 4, 4] = 88.2f;
                table[7, 4, 5] = 87.8f;
                table[7, 5, 0] = 2.2f;
                // Row 5 falls from 106.2 to 95.7 and row 6 from 107.8 to 97 across the five
                // columns. These are the steepest left-to-right drops in this slice; rows 7 to 10
                // fall only 8.3.
                table[7, 5, 1] = 106.2f;
                table[7, 5, 2] = 105.2f;
                table[7, 5, 3] = 103.9f;
                table[7, 5, 4] = 100.1f;
                table[7, 5, 5] = 95.7f;
                table[7, 6, 0] = 4.1f;
                table[7, 6, 1] = 107.8f;
                table[7, 6, 2] = 106.7f;
                table[7, 6, 3] = 105.4f;
                table[7, 6, 4] = 101.7f;
                table[7, 6, 5] = 97;
                table[7, 7, 0] = 6;
                table[7, 7, 1] = 108.1f;
                table[7, 7, 2] = 106.1f;
                table[7, 7, 3] = 105.7f;
                table[7, 7, 4] = 103;
                table[7, 7, 5] = 99.8f;
                table[7, 8, 0] = 7.9f;
                table[7, 8, 1] = 108.1f;
                table[7, 8, 2] = 106.1f;
                table[7, 8, 3] = 105.7f;
                table[7, 8, 4] = 103;
                table[7, 8, 5] = 99.8f;
                table[7, 9, 0] = 9.8f;
                table[7, 9, 1] = 108.1f;
                table[7, 9, 2] = 106.1f;
                table[7, 9, 3] = 105.7f;
                table[7, 9, 4] = 103;
                table[7, 9, 5] = 99.8f;
                table[7, 10, 0] = 11.8f;
                table[7, 10, 1] = 108.1f;
                table[7, 10, 2] = 106.1f;
                table[7, 10, 3] = 105.7f;
                table[7, 10, 4] = 103;
                table[7, 10, 5] = 99.8f;

                // Slice 8, key 130, is the last index the first dimension of 9 allows. A key of
                // 140 would need index 9 and a larger first dimension in the allocation above.
                table[8, 0, 0] = 130;
                table[8, 0, 1] = 16;
                table[8, 0, 2] = 18;
                table[8, 0, 3] = 20;
                table[8, 0, 4] = 22;
                table[8, 0, 5] = 24;
                // Rows 1 to 3 here are almost constant: 84.7 at heading 16 and 84.8 in the other
                // four columns.
                table[8, 1, 0] = -7.6f;
                table[8, 1, 1] = 84.7f;
                table[8, 1, 2] = 84.8f;
                table[8, 1, 3] = 84.8f;
                table[8, 1, 4] = 84.8f;
                table[8, 1, 5] = 84.8f;
                table[8, 2, 0] = -5.6f;
                table[8, 2, 1] = 84.7f;
                table[8, 2, 2] = 84.8f;
                table[8, 2, 3] = 84.8f;
                table[8, 2, 4] = 84.8f;
                table[8, 2, 5] = 84.8f;
                table[8, 3, 0] = -3.7f;
                table[8, 3, 1] = 84.7f;
                table[8, 3, 2] = 84.8f;
                table[8, 3, 3] = 84.8f;
                table[8, 3, 4] = 84.8f;
                table[8, 3, 5] = 84.8f;
                table[8, 4, 0] = -0.7f;
                table[8, 4, 1] = 87.1f;
                table[8, 4, 2] = 87.9f;
                table[8, 4, 3] = 89;
                table[8, 4, 4] = 88.9f;
                table[8, 4, 5] = 88.8f;
                table[8, 5, 0] = 2.2f;
                table[8, 5, 1] = 109.4f;
                table[8, 5, 2] = 108.2f;
                table[8, 5, 3] = 108;
                // The f suffix on 104f, like the bare integer literals elsewhere, only sets the
                // literal's type. Every value converts implicitly to float? when stored, so 104f
                // and 104 store the same number.
                table[8, 5, 4] = 104f;
                table[8, 5, 5] = 99.5f;
                table[8, 6, 0] = 4.1f;
                // Unlike slices 4 to 7, row 6 here is below row 5 at heading 16 (109.1 against
                // 109.4). Both are below rows 7 to 10, which hold 110.4.
                table[8, 6, 1] = 109.1f;
                table[8, 6, 2] = 107.8f;
                table[8, 6, 3] = 107.6f;
                table[8, 6, 4] = 103.6f;
                table[8, 6, 5] = 98.9f;
                table[8, 7, 0] = 6;
                table[8, 7, 1] = 110.4f;
                table[8, 7, 2] = 108.3f;
                table[8, 7, 3] = 107.9f;
                table[8, 7, 4] = 105.1f;
                table[8, 7, 5] = 101.9f;
                table[8, 8, 0] = 7.9f;
                table[8, 8, 1] = 110.4f;
                table[8, 8, 2] = 108.3f;
                table[8, 8, 3] = 107.9f;
                table[8, 8, 4] = 105.1f;
                table[8, 8, 5] = 101.9f;
                table[8, 9, 0] = 9.8f;
                table[8, 9, 1] = 110.4f;
                table[8, 9, 2] = 108.3f;
                table[8, 9, 3] = 107.9f;
                table[8, 9, 4] = 105.1f;
                table[8, 9, 5] = 101.9f;
                table[8, 10, 0] = 11.8f;
                table[8, 10, 1] = 110.4f;
                table[8, 10, 2] = 108.3f;
                table[8, 10, 3] = 107.9f;
                table[8, 10, 4] = 105.1f;
                table[8, 10, 5] = 101.9f;
            }

            // Assigned last, after every cell is written, so Data never refers to a partly filled
            // array. This compiles only because the inherited Data member accepts a float?[,,].
            // The local variable is not used afterwards.
            Data = table;
        }
    }
}
