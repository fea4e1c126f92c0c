/*
 * Builds one fixed, three-dimensional lookup table of floats and hands it to the TableBase base
 * class through its Data member. The constructor fills a 9 by 11 by 6 array cell by cell. Each of
 * the nine slices is a small grid: row 0 holds column keys, column 0 holds row keys, and the other
 * cells hold the values. The first cell of each slice, [i,0,0], is the key for the whole slice. No
 * methods are declared here. Any lookup or interpolation over the grid is left to whatever code
 * reads Data.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// A TableBase subclass whose whole content comes from its constructor. Each new instance
    /// allocates and fills its own array, so changing one instance's array does not affect another.
    /// The class is internal, so only code in the same assembly can create it.
    /// </summary>
    internal class OUHeatingFuelGas25HP : TableBase
    {
        /// <summary>
        /// Sets Comment first and Data last. Between them it writes every one of the 594 cells (9 ×
        /// 11 × 6) with a literal. None of the assignments depend on each other, so their order
        /// inside the array does not matter. Only the final assignment publishes the table.
        /// </summary>
        public OUHeatingFuelGas25HP()
        {
            // Comment holds a verbatim string naming the spreadsheet the table is labelled with.
            // It is descriptive text only and does not affect the numbers below.
            Comment = @"GHP Capacity ratio of outdoor unit(20120419).xls";
            
            // The dimensions are [slice, row, column]. The first index takes 0–8, one per slice
            // key. For the second index, row 0 is the column-key header and rows 1–10 are data
            // rows. For the third index, column 0 is the row key and columns 1–5 are values. The
            // element type is nullable, so a cell that was never assigned would read as null. In
            // this table every cell is assigned, so no nulls remain.
            Nullable<float>[, , ] tempdata = new Nullable<float>[9, 11, 6];
            // Slice 0 header row. [0,0,0] = 50 is the slice key. [0,0,1..5] = 16, 18, 20, 22, 24
            // are the column keys. Every slice repeats these same five column keys in ascending
            // order. Cell [0,0,0] plays both roles at once: slice key, and corner of the header
            // row.
            tempdata[0, 0, 0] = 50;
            tempdata[0, 0, 1] = 16;
            tempdata[0, 0, 2] = 18;
            tempdata[0, 0, 3] = 20;
            tempdata[0, 0, 4] = 22;
            tempdata[0, 0, 5] = 24;
            // First data row of slice 0, with row key -7.6. Rows 1, 2 and 3 (keys -7.6, -5.6,
            // -3.7) carry identical values in every column. Any read between those row keys
            // therefore gets the same number for a given column, in this slice and in every other
            // slice.
            tempdata[0, 1, 0] = -7.6f;
            tempdata[0, 1, 1] = 89.6f;
            tempdata[0, 1, 2] = 89.9f;
            tempdata[0, 1, 3] = 90.4f;
            tempdata[0, 1, 4] = 91.4f;
            tempdata[0, 1, 5] = 92.4f;
            tempdata[0, 2, 0] = -5.6f;
            tempdata[0, 2, 1] = 89.6f;
            tempdata[0, 2, 2] = 89.9f;
            tempdata[0, 2, 3] = 90.4f;
            tempdata[0, 2, 4] = 91.4f;
            tempdata[0, 2, 5] = 92.4f;
            tempdata[0, 3, 0] = -3.7f;
            tempdata[0, 3, 1] = 89.6f;
            tempdata[0, 3, 2] = 89.9f;
            tempdata[0, 3, 3] = 90.4f;
            tempdata[0, 3, 4] = 91.4f;
            tempdata[0, 3, 5] = 92.4f;
            // Row 4 (key -0.7) is where the flat section ends. In column 1 the value drops from
            // 89.6 to 65.7, a fall of 23.9. That is the largest step between neighbouring rows in
            // this slice. From here down, values mostly fall as the row key rises, and they level
            // off near 44 by the last rows.
            tempdata[0, 4, 0] = -0.7f;
            tempdata[0, 4, 1] = 65.7f;
            tempdata[0, 4, 2] = 64.1f;
            tempdata[0, 4, 3] = 63.7f;
            tempdata[0, 4, 4] = 65.5f;
            tempdata[0, 4, 5] = 67.3f;
            tempdata[0, 5, 0] = 2.2f;
            tempdata[0, 5, 1] = 54.4f;
            tempdata[0, 5, 2] = 54.2f;
            tempdata[0, 5, 3] = 53.7f;
            tempdata[0, 5, 4] = 56;
            tempdata[0, 5, 5] = 57.5f;
            tempdata[0, 6, 0] = 4.1f;
            tempdata[0, 6, 1] = 49.5f;
            tempdata[0, 6, 2] = 48.7f;
            tempdata[0, 6, 3] = 47.7f;
            tempdata[0, 6, 4] = 50.4f;
            tempdata[0, 6, 5] = 49.8f;
            // The row keys down column 0 are -7.6, -5.6, -3.7, -0.7, 2.2, 4.1, 6, 7.9, 9.8 and
            // 11.8. They ascend, but the gaps are uneven (for example 3.0 between -3.7 and -0.7,
            // but 1.9 between 4.1 and 6). The same ten keys appear in every slice. Editing a key
            // in one slice alone would make that slice's rows disagree with the others.
            tempdata[0, 7, 0] = 6;
            tempdata[0, 7, 1] = 45.9f;
            tempdata[0, 7, 2] = 45.2f;
            tempdata[0, 7, 3] = 44.2f;
            tempdata[0, 7, 4] = 44.9f;
            tempdata[0, 7, 5] = 44.5f;
            tempdata[0, 8, 0] = 7.9f;
            tempdata[0, 8, 1] = 45.2f;
            tempdata[0, 8, 2] = 44.5f;
            tempdata[0, 8, 3] = 43.5f;
            tempdata[0, 8, 4] = 44.2f;
            tempdata[0, 8, 5] = 43.8f;
            tempdata[0, 9, 0] = 9.8f;
            tempdata[0, 9, 1] = 44.8f;
            tempdata[0, 9, 2] = 44.1f;
            tempdata[0, 9, 3] = 43.1f;
            tempdata[0, 9, 4] = 43.8f;
            tempdata[0, 9, 5] = 43.4f;
            // Row 10 is the last row index. Its key, 11.8, is the largest row key in the table.
            // Valid row indices run 0–10; reading index 11 throws IndexOutOfRangeException.
            tempdata[0, 10, 0] = 11.8f;
            tempdata[0, 10, 1] = 44.4f;
            tempdata[0, 10, 2] = 43.8f;
            tempdata[0, 10, 3] = 42.9f;
            tempdata[0, 10, 4] = 43.5f;
            tempdata[0, 10, 5] = 43.1f;
            // Slice 1, key 60. Its cells are higher than slice 0 at the same position. For
            // example, [1,1,1] = 103.4 against [0,1,1] = 89.6, and [1,10,1] = 54.3 against
            // [0,10,1] = 44.4. Rows 1–3 are again identical within each column.
            tempdata[1, 0, 0] = 60;
            tempdata[1, 0, 1] = 16;
            tempdata[1, 0, 2] = 18;
            tempdata[1, 0, 3] = 20;
            tempdata[1, 0, 4] = 22;
            tempdata[1, 0, 5] = 24;
            tempdata[1, 1, 0] = -7.6f;
            tempdata[1, 1, 1] = 103.4f;
            tempdata[1, 1, 2] = 103.6f;
            tempdata[1, 1, 3] = 104.3f;
            tempdata[1, 1, 4] = 105.4f;
            tempdata[1, 1, 5] = 106.6f;
            tempdata[1, 2, 0] = -5.6f;
            tempdata[1, 2, 1] = 103.4f;
            tempdata[1, 2, 2] = 103.6f;
            tempdata[1, 2, 3] = 104.3f;
            tempdata[1, 2, 4] = 105.4f;
            tempdata[1, 2, 5] = 106.6f;
            tempdata[1, 3, 0] = -3.7f;
            tempdata[1, 3, 1] = 103.4f;
            tempdata[1, 3, 2] = 103.6f;
            tempdata[1, 3, 3] = 104.3f;
            tempdata[1, 3, 4] = 105.4f;
            tempdata[1, 3, 5] = 106.6f;
            // In slice 1, row 4 also drops sharply from the flat rows, from 103.4 to 77.3 in
            // column 1. Within row 4, column 3 (key 20) is the lowest value, at 75.0. The values
            // rise on both sides of it, so a row is not always monotonic across its columns.
            tempdata[1, 4, 0] = -0.7f;
            tempdata[1, 4, 1] = 77.3f;
            tempdata[1, 4, 2] = 75.3f;
            tempdata[1, 4, 3] = 75;
            tempdata[1, 4, 4] = 77.6f;
            tempdata[1, 4, 5] = 79.7f;
            tempdata[1, 5, 0] = 2.2f;
            tempdata[1, 5, 1] = 65.8f;
            tempdata[1, 5, 2] = 65.6f;
            tempdata[1, 5, 3] = 64.3f;
            tempdata[1, 5, 4] = 67.1f;
            tempdata[1, 5, 5] = 68.2f;
            tempdata[1, 6, 0] = 4.1f;
            tempdata[1, 6, 1] = 60.4f;
            tempdata[1, 6, 2] = 59.5f;
            tempdata[1, 6, 3] = 58.5f;
            tempdata[1, 6, 4] = 61.2f;
            tempdata[1, 6, 5] = 60.8f;
            tempdata[1, 7, 0] = 6;
            tempdata[1, 7, 1] = 56.1f;
            tempdata[1, 7, 2] = 55.2f;
            tempdata[1, 7, 3] = 54;
            tempdata[1, 7, 4] = 54.9f;
            tempdata[1, 7, 5] = 54.4f;
            tempdata[1, 8, 0] = 7.9f;
            tempdata[1, 8, 1] = 55.2f;
            tempdata[1, 8, 2] = 54.4f;
            tempdata[1, 8, 3] = 53.2f;
            tempdata[1, 8, 4] = 54;
            tempdata[1, 8, 5] = 53.5f;
            tempdata[1, 9, 0] = 9.8f;
            tempdata[1, 9, 1] = 54.7f;
            tempdata[1, 9, 2] = 53.8f;
            tempdata[1, 9, 3] = 52.7f;
            tempdata[1, 9, 4] = 53.5f;
            tempdata[1, 9, 5] = 53;
            tempdata[1, 10, 0] = 11.8f;
            tempdata[1, 10, 1] = 54.3f;
            tempdata[1, 10, 2] = 53.5f;
            tempdata[1, 10, 3] = 52.4f;
            tempdata[1, 10, 4] = 53.2f;
            tempdata[1, 10, 5] = 52.7f;
            // Slice 2, key 70. Slice keys so far rise by 10 per slice index: 50, 60, 70.
            // Continuing that pattern, slice index i has key 50 + 10·i, ending at 130 for index 8.
            // So a key of 90 is at index 4.
            tempdata[2, 0, 0] = 70;
            tempdata[2, 0, 1] = 16;
            tempdata[2, 0, 2] = 18;
            tempdata[2, 0, 3] = 20;
            tempdata[2, 0, 4] = 22;
            tempdata[2, 0, 5] = 24;
            // In slice 2 the last two columns (keys 22 and 24) hold the same value, 123, in rows
            // 1–3. Reading across those rows, the values stop rising after column 4 instead of
            // increasing to the end.
            tempdata[2, 1, 0] = -7.6f;
            tempdata[2, 1, 1] = 120.3f;
            tempdata[2, 1, 2] = 120.6f;
            tempdata[2, 1, 3] = 121.5f;
            tempdata[2, 1, 4] = 123;
            tempdata[2, 1, 5] = 123;
            tempdata[2, 2, 0] = -5.6f;
            tempdata[2, 2, 1] = 120.3f;
            tempdata[2, 2, 2] = 120.6f;
            tempdata[2, 2, 3] = 121.5f;
            tempdata[2, 2, 4] = 123;
            tempdata[2, 2, 5] = 123;
            tempdata[2, 3, 0] = -3.7f;
            tempdata[2, 3, 1] = 120.3f;
            tempdata[2, 3, 2] = 120.6f;
            tempdata[2, 3, 3] = 121.5f;
            tempdata[2, 3, 4] = 123;
            tempdata[2, 3, 5] = 123;
            tempdata[2, 4, 0] = -0.7f;
            tempdata[2, 4, 1] = 94.1f;
            tempdata[2, 4, 2] = 91.9f;
            tempdata[2, 4, 3] = 89.7f;
            tempdata[2, 4, 4] = 92.6f;
            tempdata[2, 4, 5] = 94.8f;
            tempdata[2, 5, 0] = 2.2f;
            tempdata[2, 5, 1] = 79.2f;
            tempdata[2, 5, 2] = 78.8f;
            tempdata[2, 5, 3] = 76.6f;
            tempdata[2, 5, 4] = 79.9f;
            tempdata[2, 5, 5] = 81.2f;
            tempdata[2, 6, 0] = 4.1f;
            tempdata[2, 6, 1] = 72.7f;
            tempdata[2, 6, 2] = 71.5f;
            tempdata[2, 6, 3] = 70.4f;
            tempdata[2, 6, 4] = 72.1f;
            tempdata[2, 6, 5] = 73.9f;
            tempdata[2, 7, 0] = 6;
            tempdata[2, 7, 1] = 67.4f;
            tempdata[2, 7, 2] = 66.3f;
            tempdata[2, 7, 3] = 65;
            tempdata[2, 7, 4] = 66;
            tempdata[2, 7, 5] = 65.4f;
            tempdata[2, 8, 0] = 7.9f;
            tempdata[2, 8, 1] = 66.4f;
            tempdata[2, 8, 2] = 65.4f;
            tempdata[2, 8, 3] = 63.9f;
            tempdata[2, 8, 4] = 65;
            tempdata[2, 8, 5] = 64.3f;
            tempdata[2, 9, 0] = 9.8f;
            tempdata[2, 9, 1] = 65.8f;
            tempdata[2, 9, 2] = 64.7f;
            tempdata[2, 9, 3] = 63.4f;
            tempdata[2, 9, 4] = 64.4f;
            tempdata[2, 9, 5] = 63.7f;
            tempdata[2, 10, 0] = 11.8f;
            tempdata[2, 10, 1] = 65.3f;
            tempdata[2, 10, 2] = 64.3f;
            tempdata[2, 10, 3] = 63;
            tempdata[2, 10, 4] = 63.9f;
            tempdata[2, 10, 5] = 63.4f;
            // Slice 3, key 80. A worked read of slice key 80, row key 2.2 and column key 20: slice
            // index 3, row index 5, column index 3. That gives [3,5,3] = 88.
            tempdata[3, 0, 0] = 80;
            tempdata[3, 0, 1] = 16;
            tempdata[3, 0, 2] = 18;
            tempdata[3, 0, 3] = 20;
            tempdata[3, 0, 4] = 22;
            tempdata[3, 0, 5] = 24;
            // Rows 1–3 of slice 3 end with 135.5 in both of the last two columns, the same flat
            // top as slice 2 but at a higher level. The gap to slice 2 in column 1 is 134.2 −
            // 120.3 = 13.9.
            tempdata[3, 1, 0] = -7.6f;
            tempdata[3, 1, 1] = 134.2f;
            tempdata[3, 1, 2] = 134.5f;
            tempdata[3, 1, 3] = 135.2f;
            tempdata[3, 1, 4] = 135.5f;
            tempdata[3, 1, 5] = 135.5f;
            tempdata[3, 2, 0] = -5.6f;
            tempdata[3, 2, 1] = 134.2f;
            tempdata[3, 2, 2] = 134.5f;
            tempdata[3, 2, 3] = 135.2f;
            tempdata[3, 2, 4] = 135.5f;
            tempdata[3, 2, 5] = 135.5f;
            tempdata[3, 3, 0] = -3.7f;
            tempdata[3, 3, 1] = 134.2f;
            tempdata[3, 3, 2] = 134.5f;
            tempdata[3, 3, 3] = 135.2f;
            tempdata[3, 3, 4] = 135.5f;
            tempdata[3, 3, 5] = 135.5f;
            tempdata[3, 4, 0] = -0.7f;
            tempdata[3, 4, 1] = 107.8f;
            tempdata[3, 4, 2] = 104.5f;
            tempdata[3, 4, 3] = 102.7f;
            tempdata[3, 4, 4] = 104.6f;
            tempdata[3, 4, 5] = 107.1f;
            tempdata[3, 5, 0] = 2.2f;
            tempdata[3, 5, 1] = 91.9f;
            tempdata[3, 5, 2] = 91.5f;
            tempdata[3, 5, 3] = 88;
            tempdata[3, 5, 4] = 92.7f;
            tempdata[3, 5, 5] = 92.3f;
            tempdata[3, 6, 0] = 4.1f;
            tempdata[3, 6, 1] = 85.2f;
            tempdata[3, 6, 2] = 83.8f;
            tempdata[3, 6, 3] = 80.9f;
            tempdata[3, 6, 4] = 83.4f;
            tempdata[3, 6, 5] = 84.8f;
            tempdata[3, 7, 0] = 6;
            tempdata[3, 7, 1] = 79;
            tempdata[3, 7, 2] = 77.7f;
            tempdata[3, 7, 3] = 76.1f;
            tempdata[3, 7, 4] = 77.4f;
            tempdata[3, 7, 5] = 76.6f;
            tempdata[3, 8, 0] = 7.9f;
            tempdata[3, 8, 1] = 77.8f;
            tempdata[3, 8, 2] = 76.6f;
            tempdata[3, 8, 3] = 74.9f;
            tempdata[3, 8, 4] = 76.1f;
            tempdata[3, 8, 5] = 75.4f;
            tempdata[3, 9, 0] = 9.8f;
            tempdata[3, 9, 1] = 77.1f;
            tempdata[3, 9, 2] = 75.8f;
            tempdata[3, 9, 3] = 74.2f;
            tempdata[3, 9, 4] = 75.5f;
            tempdata[3, 9, 5] = 74.7f;
            tempdata[3, 10, 0] = 11.8f;
            tempdata[3, 10, 1] = 76.5f;
            tempdata[3, 10, 2] = 75.4f;
            tempdata[3, 10, 3] = 73.8f;
            tempdata[3, 10, 4] = 74.9f;
            tempdata[3, 10, 5] = 74.2f;
            // Slice 4, key 90. From here the growth between slices shrinks sharply in rows 1–3.
            // Column 1 goes 134.2 → 136.2, only 2.0 more than slice 3. Compare 13.9 between slices
            // 2 and 3.
            tempdata[4, 0, 0] = 90;
            tempdata[4, 0, 1] = 16;
            tempdata[4, 0, 2] = 18;
            tempdata[4, 0, 3] = 20;
            tempdata[4, 0, 4] = 22;
            tempdata[4, 0, 5] = 24;
            tempdata[4, 1, 0] = -7.6f;
            tempdata[4, 1, 1] = 136.2f;
            tempdata[4, 1, 2] = 136.5f;
            tempdata[4, 1, 3] = 137.3f;
            tempdata[4, 1, 4] = 139;
            tempdata[4, 1, 5] = 140.6f;
            tempdata[4, 2, 0] = -5.6f;
            tempdata[4, 2, 1] = 136.2f;
            tempdata[4, 2, 2] = 136.5f;
            tempdata[4, 2, 3] = 137.3f;
            tempdata[4, 2, 4] = 139;
            tempdata[4, 2, 5] = 140.6f;
            tempdata[4, 3, 0] = -3.7f;
            tempdata[4, 3, 1] = 136.2f;
            tempdata[4, 3, 2] = 136.5f;
            tempdata[4, 3, 3] = 137.3f;
            tempdata[4, 3, 4] = 139;
            tempdata[4, 3, 5] = 140.6f;
            // Row 4 of slice 4 has the same value, 112.7, in columns 1 and 4. Column 2 (109.2) and
            // column 3 (109.1) sit below both ends, keeping the dip seen in earlier slices.
            tempdata[4, 4, 0] = -0.7f;
            tempdata[4, 4, 1] = 112.7f;
            tempdata[4, 4, 2] = 109.2f;
            tempdata[4, 4, 3] = 109.1f;
            tempdata[4, 4, 4] = 112.7f;
            tempdata[4, 4, 5] = 113.6f;
            tempdata[4, 5, 0] = 2.2f;
            tempdata[4, 5, 1] = 103.7f;
            tempdata[4, 5, 2] = 102.2f;
            tempdata[4, 5, 3] = 100.2f;
            tempdata[4, 5, 4] = 103.4f;
            tempdata[4, 5, 5] = 105;
            tempdata[4, 6, 0] = 4.1f;
            tempdata[4, 6, 1] = 99;
            tempdata[4, 6, 2] = 97.4f;
            tempdata[4, 6, 3] = 94;
            tempdata[4, 6, 4] = 96.9f;
            tempdata[4, 6, 5] = 97.5f;
            tempdata[4, 7, 0] = 6;
            tempdata[4, 7, 1] = 91.8f;
            tempdata[4, 7, 2] = 90.3f;
            tempdata[4, 7, 3] = 88.5f;
            tempdata[4, 7, 4] = 89.9f;
            tempdata[4, 7, 5] = 89;
            tempdata[4, 8, 0] = 7.9f;
            tempdata[4, 8, 1] = 90.4f;
            tempdata[4, 8, 2] = 89;
            tempdata[4, 8, 3] = 87;
            tempdata[4, 8, 4] = 88.5f;
            tempdata[4, 8, 5] = 87.6f;
            tempdata[4, 9, 0] = 9.8f;
            tempdata[4, 9, 1] = 89.5f;
            tempdata[4, 9, 2] = 88.1f;
            tempdata[4, 9, 3] = 86.2f;
            tempdata[4, 9, 4] = 87.7f;
            tempdata[4, 9, 5] = 86.8f;
            tempdata[4, 10, 0] = 11.8f;
            tempdata[4, 10, 1] = 88.9f;
            tempdata[4, 10, 2] = 87.6f;
            tempdata[4, 10, 3] = 85.7f;
            tempdata[4, 10, 4] = 87;
            tempdata[4, 10, 5] = 86.2f;
            // Slice 5, key 100. Here the row ordering changes. Row 5 (key 2.2) is above row 4 (key
            // -0.7) in columns 1–3: for example 117.5 against 116.5 in column 1. In slices 0–4,
            // row 4 was the larger of the two. Down a column, values are therefore no longer
            // falling steadily past the flat rows.
            tempdata[5, 0, 0] = 100;
            tempdata[5, 0, 1] = 16;
            tempdata[5, 0, 2] = 18;
            tempdata[5, 0, 3] = 20;
            tempdata[5, 0, 4] = 22;
            tempdata[5, 0, 5] = 24;
            tempdata[5, 1, 0] = -7.6f;
            tempdata[5, 1, 1] = 137;
            tempdata[5, 1, 2] = 137.3f;
            tempdata[5, 1, 3] = 138.4f;
            tempdata[5, 1, 4] = 139.9f;
            tempdata[5, 1, 5] = 141.4f;
            tempdata[5, 2, 0] = -5.6f;
            tempdata[5, 2, 1] = 137;
            tempdata[5, 2, 2] = 137.3f;
            tempdata[5, 2, 3] = 138.4f;
            tempdata[5, 2, 4] = 139.9f;
            tempdata[5, 2, 5] = 141.4f;
            tempdata[5, 3, 0] = -3.7f;
            tempdata[5, 3, 1] = 137;
            tempdata[5, 3, 2] = 137.3f;
            tempdata[5, 3, 3] = 138.4f;
            tempdata[5, 3, 4] = 139.9f;
            tempdata[5, 3, 5] = 141.4f;
            // Row 4 of slice 5 keeps its dip at column 3 (112.2). The values then climb to 117.2
            // and 119.4 in columns 4 and 5. Those two columns exceed row 5's 115.1 and 114.0, so
            // the crossing between rows 4 and 5 depends on the column.
            tempdata[5, 4, 0] = -0.7f;
            tempdata[5, 4, 1] = 116.5f;
            tempdata[5, 4, 2] = 113.2f;
            tempdata[5, 4, 3] = 112.2f;
            tempdata[5, 4, 4] = 117.2f;
            tempdata[5, 4, 5] = 119.4f;
            tempdata[5, 5, 0] = 2.2f;
            tempdata[5, 5, 1] = 117.5f;
            tempdata[5, 5, 2] = 115.6f;
            tempdata[5, 5, 3] = 113.2f;
            tempdata[5, 5, 4] = 115.1f;
            tempdata[5, 5, 5] = 114;
            tempdata[5, 6, 0] = 4.1f;
            tempdata[5, 6, 1] = 110.8f;
            tempdata[5, 6, 2] = 109;
            tempdata[5, 6, 3] = 106.7f;
            tempdata[5, 6, 4] = 108.5f;
            tempdata[5, 6, 5] = 107.4f;
            tempdata[5, 7, 0] = 6;
            tempdata[5, 7, 1] = 103.8f;
            tempdata[5, 7, 2] = 102.1f;
            tempdata[5, 7, 3] = 100;
            tempdata[5, 7, 4] = 101.6f;
            tempdata[5, 7, 5] = 100.6f;
            tempdata[5, 8, 0] = 7.9f;
            tempdata[5, 8, 1] = 102.2f;
            tempdata[5, 8, 2] = 100.6f;
            tempdata[5, 8, 3] = 98.4f;
            tempdata[5, 8, 4] = 100;
            tempdata[5, 8, 5] = 99;
            tempdata[5, 9, 0] = 9.8f;
            tempdata[5, 9, 1] = 101.2f;
            tempdata[5, 9, 2] = 99.6f;
            tempdata[5, 9, 3] = 97.5f;
            tempdata[5, 9, 4] = 99.1f;
            tempdata[5, 9, 5] = 98.1f;
            tempdata[5, 10, 0] = 11.8f;
            tempdata[5, 10, 1] = 100.5f;
            tempdata[5, 10, 2] = 99;
            tempdata[5, 10, 3] = 96.9f;
            tempdata[5, 10, 4] = 98.4f;
            tempdata[5, 10, 5] = 97.5f;
            // Slice 6, key 110. Rows 1–3 are only about 1.8 above slice 5 in column 1 (138.8
            // against 137.0). The flat top region grows little from slice to slice at the high end
            // of the key range.
            tempdata[6, 0, 0] = 110;
            tempdata[6, 0, 1] = 16;
            tempdata[6, 0, 2] = 18;
            tempdata[6, 0, 3] = 20;
            tempdata[6, 0, 4] = 22;
            tempdata[6, 0, 5] = 24;
            tempdata[6, 1, 0] = -7.6f;
            tempdata[6, 1, 1] = 138.8f;
            tempdata[6, 1, 2] = 139.1f;
            tempdata[6, 1, 3] = 140;
            tempdata[6, 1, 4] = 141.6f;
            tempdata[6, 1, 5] = 143.2f;
            tempdata[6, 2, 0] = -5.6f;
            tempdata[6, 2, 1] = 138.8f;
            tempdata[6, 2, 2] = 139.1f;
            tempdata[6, 2, 3] = 140;
            tempdata[6, 2, 4] = 141.6f;
            tempdata[6, 2, 5] = 143.2f;
            tempdata[6, 3, 0] = -3.7f;
            tempdata[6, 3, 1] = 138.8f;
            tempdata[6, 3, 2] = 139.1f;
            tempdata[6, 3, 3] = 140;
            tempdata[6, 3, 4] = 141.6f;
            tempdata[6, 3, 5] = 143.2f;
            tempdata[6, 4, 0] = -0.7f;
            tempdata[6, 4, 1] = 116.7f;
            tempdata[6, 4, 2] = 113.1f;
            tempdata[6, 4, 3] = 113.2f;
            tempdata[6, 4, 4] = 118.8f;
            tempdata[6, 4, 5] = 122.3f;
            // In slice 6, row 5 is again above row 4 in columns 1–3 (120.1 against 116.7 in column
            // 1). That repeats the ordering first seen in slice 5.
            tempdata[6, 5, 0] = 2.2f;
            tempdata[6, 5, 1] = 120.1f;
            tempdata[6, 5, 2] = 117;
            tempdata[6, 5, 3] = 115.6f;
            tempdata[6, 5, 4] = 117.1f;
            tempdata[6, 5, 5] = 117.7f;
            tempdata[6, 6, 0] = 4.1f;
            tempdata[6, 6, 1] = 113.1f;
            tempdata[6, 6, 2] = 110.1f;
            tempdata[6, 6, 3] = 109;
            tempdata[6, 6, 4] = 110.1f;
            tempdata[6, 6, 5] = 110.8f;
            tempdata[6, 7, 0] = 6;
            tempdata[6, 7, 1] = 106;
            tempdata[6, 7, 2] = 104.2f;
            tempdata[6, 7, 3] = 102.1f;
            tempdata[6, 7, 4] = 103.7f;
            tempdata[6, 7, 5] = 102.7f;
            tempdata[6, 8, 0] = 7.9f;
            tempdata[6, 8, 1] = 104.3f;
            tempdata[6, 8, 2] = 102.7f;
            tempdata[6, 8, 3] = 100.4f;
            tempdata[6, 8, 4] = 102.1f;
            tempdata[6, 8, 5] = 101.1f;
            tempdata[6, 9, 0] = 9.8f;
            tempdata[6, 9, 1] = 103.3f;
            tempdata[6, 9, 2] = 101.7f;
            tempdata[6, 9, 3] = 99.5f;
            tempdata[6, 9, 4] = 101.2f;
            tempdata[6, 9, 5] = 100.1f;
            tempdata[6, 10, 0] = 11.8f;
            tempdata[6, 10, 1] = 102.6f;
            tempdata[6, 10, 2] = 101.1f;
            tempdata[6, 10, 3] = 98.9f;
            tempdata[6, 10, 4] = 100.4f;
            tempdata[6, 10, 5] = 99.5f;
            // Slice 7, key 120. In rows 1–3, column 3 (140.4) is only 0.1 above column 2 (140.3).
            // That is much less than the 0.8–0.9 step between those columns in nearby slices, so
            // the column-to-column spacing is not uniform across slices.
            tempdata[7, 0, 0] = 120;
            tempdata[7, 0, 1] = 16;
            tempdata[7, 0, 2] = 18;
            tempdata[7, 0, 3] = 20;
            tempdata[7, 0, 4] = 22;
            tempdata[7, 0, 5] = 24;
            tempdata[7, 1, 0] = -7.6f;
            tempdata[7, 1, 1] = 139.8f;
            tempdata[7, 1, 2] = 140.3f;
            tempdata[7, 1, 3] = 140.4f;
            tempdata[7, 1, 4] = 141.9f;
            tempdata[7, 1, 5] = 143.5f;
            tempdata[7, 2, 0] = -5.6f;
            tempdata[7, 2, 1] = 139.8f;
            tempdata[7, 2, 2] = 140.3f;
            tempdata[7, 2, 3] = 140.4f;
            tempdata[7, 2, 4] = 141.9f;
            tempdata[7, 2, 5] = 143.5f;
            tempdata[7, 3, 0] = -3.7f;
            tempdata[7, 3, 1] = 139.8f;
            tempdata[7, 3, 2] = 140.3f;
            tempdata[7, 3, 3] = 140.4f;
            tempdata[7, 3, 4] = 141.9f;
            tempdata[7, 3, 5] = 143.5f;
            // Row 4 of slice 7 is slightly below slice 6 in columns 1–4 (116.0 against 116.7 in
            // column 1). So a higher slice key does not always give a larger value at the same row
            // and column.
            tempdata[7, 4, 0] = -0.7f;
            tempdata[7, 4, 1] = 116;
            tempdata[7, 4, 2] = 112.3f;
            tempdata[7, 4, 3] = 111.4f;
            tempdata[7, 4, 4] = 116.9f;
            tempdata[7, 4, 5] = 121.5f;
            tempdata[7, 5, 0] = 2.2f;
            tempdata[7, 5, 1] = 120.9f;
            tempdata[7, 5, 2] = 119;
            tempdata[7, 5, 3] = 116.5f;
            tempdata[7, 5, 4] = 117.8f;
            tempdata[7, 5, 5] = 118.4f;
            tempdata[7, 6, 0] = 4.1f;
            tempdata[7, 6, 1] = 113.9f;
            tempdata[7, 6, 2] = 112;
            tempdata[7, 6, 3] = 109.7f;
            tempdata[7, 6, 4] = 110.9f;
            tempdata[7, 6, 5] = 111.5f;
            tempdata[7, 7, 0] = 6;
            tempdata[7, 7, 1] = 106.4f;
            tempdata[7, 7, 2] = 104.7f;
            tempdata[7, 7, 3] = 102.5f;
            tempdata[7, 7, 4] = 104.2f;
            tempdata[7, 7, 5] = 103.2f;
            tempdata[7, 8, 0] = 7.9f;
            tempdata[7, 8, 1] = 104.8f;
            tempdata[7, 8, 2] = 103.2f;
            tempdata[7, 8, 3] = 100.9f;
            tempdata[7, 8, 4] = 102.5f;
            tempdata[7, 8, 5] = 101.5f;
            tempdata[7, 9, 0] = 9.8f;
            tempdata[7, 9, 1] = 103.8f;
            tempdata[7, 9, 2] = 102.1f;
            tempdata[7, 9, 3] = 100;
            tempdata[7, 9, 4] = 101.6f;
            tempdata[7, 9, 5] = 100.6f;
            tempdata[7, 10, 0] = 11.8f;
            tempdata[7, 10, 1] = 103.1f;
            tempdata[7, 10, 2] = 101.5f;
            tempdata[7, 10, 3] = 99.4f;
            tempdata[7, 10, 4] = 100.9f;
            tempdata[7, 10, 5] = 100;
            // Slice 8, key 130, is the last slice; the highest valid slice index is 8. Some cells
            // here are lower than slice 7. For example, [8,1,2] = 140.1 against [7,1,2] = 140.3,
            // and [8,4,1] = 112.6 against 116.0. Values along the slice axis level off and even
            // dip at the top end.
            tempdata[8, 0, 0] = 130;
            tempdata[8, 0, 1] = 16;
            tempdata[8, 0, 2] = 18;
            tempdata[8, 0, 3] = 20;
            tempdata[8, 0, 4] = 22;
            tempdata[8, 0, 5] = 24;
            tempdata[8, 1, 0] = -7.6f;
            tempdata[8, 1, 1] = 140;
            tempdata[8, 1, 2] = 140.1f;
            tempdata[8, 1, 3] = 140.1f;
            tempdata[8, 1, 4] = 141.6f;
            tempdata[8, 1, 5] = 143.2f;
            tempdata[8, 2, 0] = -5.6f;
            tempdata[8, 2, 1] = 140;
            tempdata[8, 2, 2] = 140.1f;
            tempdata[8, 2, 3] = 140.1f;
            tempdata[8, 2, 4] = 141.6f;
            tempdata[8, 2, 5] = 143.2f;
            tempdata[8, 3, 0] = -3.7f;
            tempdata[8, 3, 1] = 140;
            tempdata[8, 3, 2] = 140.1f;
            tempdata[8, 3, 3] = 140.1f;
            tempdata[8, 3, 4] = 141.6f;
            tempdata[8, 3, 5] = 143.2f;
            // Row 4 of slice 8 spans the widest range of any row 4, from 109.8 in column 3 to
            // 121.0 in column 5. Column 5 is above row 5's 121.3 in no column but its own
            // neighbour, so rows 4 and 5 stay close here.
            tempdata[8, 4, 0] = -0.7f;
            tempdata[8, 4, 1] = 112.6f;
            tempdata[8, 4, 2] = 110.3f;
            tempdata[8, 4, 3] = 109.8f;
            tempdata[8, 4, 4] = 115.7f;
            tempdata[8, 4, 5] = 121;
            tempdata[8, 5, 0] = 2.2f;
            tempdata[8, 5, 1] = 122.5f;
            tempdata[8, 5, 2] = 120.6f;
            tempdata[8, 5, 3] = 118;
            tempdata[8, 5, 4] = 120;
            tempdata[8, 5, 5] = 121.3f;
            tempdata[8, 6, 0] = 4.1f;
            tempdata[8, 6, 1] = 113.3f;
            tempdata[8, 6, 2] = 111.6f;
            tempdata[8, 6, 3] = 109.2f;
            tempdata[8, 6, 4] = 111;
            tempdata[8, 6, 5] = 112.1f;
            tempdata[8, 7, 0] = 6;
            tempdata[8, 7, 1] = 105.9f;
            tempdata[8, 7, 2] = 104.2f;
            tempdata[8, 7, 3] = 102;
            tempdata[8, 7, 4] = 103.7f;
            tempdata[8, 7, 5] = 102.7f;
            tempdata[8, 8, 0] = 7.9f;
            tempdata[8, 8, 1] = 104.3f;
            tempdata[8, 8, 2] = 102.7f;
            tempdata[8, 8, 3] = 100.4f;
            tempdata[8, 8, 4] = 102;
            tempdata[8, 8, 5] = 101;
            tempdata[8, 9, 0] = 9.8f;
            tempdata[8, 9, 1] = 103.3f;
            tempdata[8, 9, 2] = 101.6f;
            tempdata[8, 9, 3] = 99.5f;
            tempdata[8, 9, 4] = 101.1f;
            tempdata[8, 9, 5] = 100.1f;
            // Cell [8,10,5] is the far corner of the array and the last cell written. Its indices
            // (8, 10, 5) are the maximum for each dimension.
            tempdata[8, 10, 0] = 11.8f;
            tempdata[8, 10, 1] = 102.6f;
            tempdata[8, 10, 2] = 101f;
            tempdata[8, 10, 3] = 98.9f;
            tempdata[8, 10, 4] = 100.4f;
            tempdata[8, 10, 5] = 99.5f;

            // Data receives the array only after every cell has been written. As a result, Data is
            // never seen holding a partly filled table once the constructor returns. The array
            // itself is not copied here, so this instance and Data refer to the same object.
            Data = tempdata;
        }
        
        
    }
}
