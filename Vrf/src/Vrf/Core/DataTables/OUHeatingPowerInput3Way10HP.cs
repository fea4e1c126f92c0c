/*
 * Builds one fixed lookup table inside a constructor: a three-level float grid with nine blocks,
 * one for each capacity ratio from 50 to 130 in steps of 10. Each block is keyed by outdoor
 * dry-bulb temperature down its rows and by seven column keys (15, 17, 19, 20, 21, 23, 25) across
 * its columns. Each block stores its own keys in its row 0 and column 0, so the grid carries both
 * the axis values and the body values. The constructor sets the inherited Comment text, fills a
 * local array cell by cell, and as its last step assigns that array to the inherited Data member;
 * it takes no input and keeps no other state.
 */
using System;



// FROM FILE
// ECO-i3WAY5ser_Capacity Table_Capacity Ratio 50-130_100309.xls

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declared with no access modifier, so the class is internal to its assembly. It adds no
    /// members of its own beyond the constructor and relies on TableBase for the Comment and Data
    /// members it sets.
    /// </summary>
    class OUHeatingPowerInput3Way10HP :TableBase
    {
        /// <summary>
        /// All the work happens here, so each new instance allocates and fills a fresh 9 x 13 x 8
        /// array: 104 cells per block, 936 in all, each written by its own assignment. Creating
        /// many instances repeats all of that work every time.
        /// </summary>
        public OUHeatingPowerInput3Way10HP()
        {
            // Only text is stored here. None of the numbers below are read from the named
            // spreadsheet at run time; they are compiled into the assignments that follow.
            Comment = @"FROM FILE ECO-i3WAY5ser_Capacity Table_Capacity Ratio 50-130_100309.xls";

            // fill 3 indexer
            // 1 .Capacity Ratio
            // 2. Out door drybulb temperature
            // 3. COP Input kw
            Nullable<float>[,,] DataArray = new Nullable<float>[9,13,8];

            // 50 %
            DataArray[0, 0, 0] = 50;
            // Column 0 of rows 1 to 12 holds the outdoor temperature keys for the block, and cell
            // [block, 0, 0] just above holds the ratio, so the corner cell is a ratio and not a
            // temperature. The same twelve keys, ascending from -20 to 15, are repeated in all
            // nine blocks, so changing one block's temperatures without the others would give the
            // blocks different row keys.
            DataArray[0, 1, 0] = -20;
            DataArray[0, 2, 0] = -15;
            DataArray[0, 3, 0] = -10;
            DataArray[0, 4, 0] = -5;
            // The F suffix is required because -2.5 on its own is a double literal, and C# has no
            // implicit conversion from double to float?, so the line would not compile. Whole
            // numbers such as -20 need no suffix, because int converts implicitly to float and
            // then to float?.
            DataArray[0, 5, 0] = -2.5F;
            DataArray[0, 6, 0] = 0;
            // The leading plus sign is unary plus and has no effect; the stored key is simply 2,
            // and the same holds for +5 and +6 below.
            DataArray[0, 7, 0] = +2;
            DataArray[0, 8, 0] = +5;
            // The row keys are unevenly spaced, with steps of 5, 5, 5, 2.5, 2.5, 2, 3, 1, 1.5, 2.5
            // and 5 from -20 up to 15. A row index therefore cannot be computed from a temperature
            // with a fixed step; the row has to be matched against the key stored in column 0.
            DataArray[0, 9, 0] = +6;
            DataArray[0, 10, 0] = 7.5F;
            DataArray[0, 11, 0] = 10;
            // Row 12 is the last index that the second dimension of 13 allows, so 15 is the
            // highest outdoor key. Any further row needs that dimension raised first, or its
            // assignment throws IndexOutOfRangeException during construction.
            DataArray[0, 12, 0] = 15;

            // Row 0 of columns 1 to 7 holds the column keys, here 15. Rows 1 to 12 of the same
            // column hold the body values for that key, one per outdoor temperature in column 0.
            // For example, the 50 % block at -20 outdoor with column key 15 is [0, 1, 1] = 4.14,
            // on the next line.
            DataArray[0, 0, 1] = 15;
            DataArray[0, 1, 1] = 4.14F;
            DataArray[0, 2, 1] = 4.38F;
            DataArray[0, 3, 1] = 4.63F;
            DataArray[0, 4, 1] = 4.87F;
            DataArray[0, 5, 1] = 4.99F;
            // In this column the values rise from 4.14 at -20 to a peak of 5.11 at 0 (row 6), then
            // fall. The column is therefore not monotonic in outdoor temperature, and its largest
            // value is not at either end.
            DataArray[0, 6, 1] = 5.11F;
            DataArray[0, 7, 1] = 4.95F;
            // From 0 up to 15 the key-15 values fall steadily: 5.11, 4.95, 4.71, 4.63, 4.5, 4.3
            // and 3.89.
            DataArray[0, 8, 1] = 4.71F;
            DataArray[0, 9, 1] = 4.63F;
            DataArray[0, 10, 1] = 4.5F;
            DataArray[0, 11, 1] = 4.3F;
            DataArray[0, 12, 1] = 3.89F;

            // Column 2's key is 17. The column keys across a block run 15, 17, 19, 20, 21, 23, 25,
            // unevenly spaced like the row keys, and the same seven keys are repeated in every
            // block.
            DataArray[0, 0, 2] = 17;
            DataArray[0, 1, 2] = 4.1F;
            DataArray[0, 2, 2] = 4.35F;
            DataArray[0, 3, 2] = 4.59F;
            DataArray[0, 4, 2] = 4.83F;
            DataArray[0, 5, 2] = 4.95F;
            // Here the peak comes one row earlier than for key 15: 4.95 at -2.5 (row 5), after
            // which the values fall. Across this block the peak row moves toward colder
            // temperatures as the column key grows, from row 6 for key 15 to row 2 for key 25.
            DataArray[0, 6, 2] = 4.76F;
            DataArray[0, 7, 2] = 4.6F;
            DataArray[0, 8, 2] = 4.35F;
            DataArray[0, 9, 2] = 4.27F;
            DataArray[0, 10, 2] = 4.15F;
            DataArray[0, 11, 2] = 3.95F;
            DataArray[0, 12, 2] = 3.54F;

            DataArray[0, 0, 3] = 19;
            // Within any one row the values shrink slightly as the column key grows. At -20 they
            // run 4.14, 4.1, 4.06, 4.05, 4.03, 3.99 and 3.95 from key 15 to key 25.
            DataArray[0, 1, 3] = 4.06F;
            DataArray[0, 2, 3] = 4.31F;
            DataArray[0, 3, 3] = 4.55F;
            DataArray[0, 4, 3] = 4.79F;
            DataArray[0, 5, 3] = 4.61F;
            DataArray[0, 6, 3] = 4.41F;
            DataArray[0, 7, 3] = 4.25F;
            DataArray[0, 8, 3] = 4F;
            DataArray[0, 9, 3] = 3.92F;
            DataArray[0, 10, 3] = 3.8F;
            DataArray[0, 11, 3] = 3.6F;
            DataArray[0, 12, 3] = 3.19F;

            // Key 20 sits one step from both 19 and 21, while the other neighbouring keys are two
            // apart. Its column differs only a little from those two; at -20, for example, it
            // holds 4.05 against 4.06 and 4.03.
            DataArray[0, 0, 4] = 20;
            DataArray[0, 1, 4] = 4.05F;
            DataArray[0, 2, 4] = 4.29F;
            DataArray[0, 3, 4] = 4.53F;
            DataArray[0, 4, 4] = 4.64F;
            DataArray[0, 5, 4] = 4.44F;
            DataArray[0, 6, 4] = 4.23F;
            DataArray[0, 7, 4] = 4.07F;
            DataArray[0, 8, 4] = 3.83F;
            DataArray[0, 9, 4] = 3.75F;
            DataArray[0, 10, 4] = 3.62F;
            DataArray[0, 11, 4] = 3.42F;
            DataArray[0, 12, 4] = 3.01F;

            // For key 21 the peak has moved to -10 (row 3, 4.51), and the values drop from there
            // to 2.84 at 15.
            DataArray[0, 0, 5] = 21;
            DataArray[0, 1, 5] = 4.03F;
            DataArray[0, 2, 5] = 4.27F;
            DataArray[0, 3, 5] = 4.51F;
            DataArray[0, 4, 5] = 4.46F;
            DataArray[0, 5, 5] = 4.26F;
            DataArray[0, 6, 5] = 4.06F;
            DataArray[0, 7, 5] = 3.89F;
            DataArray[0, 8, 5] = 3.65F;
            DataArray[0, 9, 5] = 3.57F;
            DataArray[0, 10, 5] = 3.45F;
            DataArray[0, 11, 5] = 3.24F;
            DataArray[0, 12, 5] = 2.84F;

            // Key 23 also peaks at -10 (4.48). At 15 it reaches 2.49, the second smallest body
            // value in this block.
            DataArray[0, 0, 6] = 23;
            DataArray[0, 1, 6] = 3.99F;
            DataArray[0, 2, 6] = 4.23F;
            DataArray[0, 3, 6] = 4.48F;
            DataArray[0, 4, 6] = 4.11F;
            DataArray[0, 5, 6] = 3.91F;
            DataArray[0, 6, 6] = 3.7F;
            DataArray[0, 7, 6] = 3.54F;
            DataArray[0, 8, 6] = 3.3F;
            DataArray[0, 9, 6] = 3.22F;
            DataArray[0, 10, 6] = 3.1F;
            DataArray[0, 11, 6] = 2.89F;
            DataArray[0, 12, 6] = 2.49F;

            // Key 25 is the last column, index 7, the highest that the third dimension of 8
            // allows, so another column key would need that dimension raised. This column peaks at
            // -15 (4.2), and its value at 15, 2.13, is the smallest in the 50 % block.
            DataArray[0, 0, 7] = 25;
            DataArray[0, 1, 7] = 3.95F;
            DataArray[0, 2, 7] = 4.2F;
            DataArray[0, 3, 7] = 4.17F;
            DataArray[0, 4, 7] = 3.76F;
            DataArray[0, 5, 7] = 3.56F;
            DataArray[0, 6, 7] = 3.35F;
            DataArray[0, 7, 7] = 3.19F;
            DataArray[0, 8, 7] = 2.95F;
            DataArray[0, 9, 7] = 2.86F;
            DataArray[0, 10, 7] = 2.74F;
            DataArray[0, 11, 7] = 2.54F;
            DataArray[0, 12, 7] = 2.13F;

            // 60 %
            DataArray[1, 0, 0] = 60;
            // The 60 % block, index 1, repeats the temperature keys of block 0 exactly. Block
            // ratios follow ratio = 50 + 10 x block index, so 60 gives index 1 and 130 gives index
            // 8.
            DataArray[1, 1, 0] = -20;
            DataArray[1, 2, 0] = -15;
            DataArray[1, 3, 0] = -10;
            DataArray[1, 4, 0] = -5;
            DataArray[1, 5, 0] = -2.5F;
            DataArray[1, 6, 0] = 0;
            DataArray[1, 7, 0] = +2;
            DataArray[1, 8, 0] = +5;
            DataArray[1, 9, 0] = +6;
            DataArray[1, 10, 0] = 7.5F;
            DataArray[1, 11, 0] = 10;
            DataArray[1, 12, 0] = 15;

            DataArray[1, 0, 1] = 15;
            // Body values grow with the ratio. At -20 and key 15 they run 4.14 at 50 %, 5.02 here,
            // then 5.99, 6.96, 7.84 and 8.81 up to 100 %, steps of roughly 0.9 to 1.0 per 10 %.
            DataArray[1, 1, 1] = 5.02F;
            DataArray[1, 2, 1] = 5.32F;
            DataArray[1, 3, 1] = 5.61F;
            DataArray[1, 4, 1] = 5.91F;
            DataArray[1, 5, 1] = 6.05F;
            DataArray[1, 6, 1] = 6.2F;
            // 6.0F is stored as 6; the trailing zero, like those in 3.90F and 4.0F further down,
            // has no effect on the value.
            DataArray[1, 7, 1] = 6.0F;
            DataArray[1, 8, 1] = 5.71F;
            DataArray[1, 9, 1] = 5.61F;
            DataArray[1, 10, 1] = 5.46F;
            DataArray[1, 11, 1] = 5.22F;
            DataArray[1, 12, 1] = 4.72F;

            DataArray[1, 0, 2] = 17;
            DataArray[1, 1, 2] = 4.97F;
            DataArray[1, 2, 2] = 5.27F;
            DataArray[1, 3, 2] = 5.57F;
            DataArray[1, 4, 2] = 5.86F;
            DataArray[1, 5, 2] = 6.01F;
            DataArray[1, 6, 2] = 5.77F;
            DataArray[1, 7, 2] = 5.58F;
            DataArray[1, 8, 2] = 5.28F;
            DataArray[1, 9, 2] = 5.18F;
            DataArray[1, 10, 2] = 5.03F;
            DataArray[1, 11, 2] = 4.79F;
            DataArray[1, 12, 2] = 4.3F;

            DataArray[1, 0, 3] = 19;
            // Block 1 keeps the same rise-then-fall shape for key 19: 4.93 at -20, up to 5.81 at
            // -5, then down to 3.87 at 15.
            DataArray[1, 1, 3] = 4.93F;
            DataArray[1, 2, 3] = 5.22F;
            DataArray[1, 3, 3] = 5.52F;
            DataArray[1, 4, 3] = 5.81F;
            DataArray[1, 5, 3] = 5.59F;
            DataArray[1, 6, 3] = 5.35F;
            DataArray[1, 7, 3] = 5.15F;
            DataArray[1, 8, 3] = 4.85F;
            DataArray[1, 9, 3] = 4.76F;
            DataArray[1, 10, 3] = 4.61F;
            DataArray[1, 11, 3] = 4.36F;
            DataArray[1, 12, 3] = 3.87F;

            DataArray[1, 0, 4] = 20;
            DataArray[1, 1, 4] = 4.91F;
            DataArray[1, 2, 4] = 5.2F;
            DataArray[1, 3, 4] = 5.5F;
            DataArray[1, 4, 4] = 5.63F;
            DataArray[1, 5, 4] = 5.38F;
            DataArray[1, 6, 4] = 5.13F;
            DataArray[1, 7, 4] = 4.94F;
            DataArray[1, 8, 4] = 4.64F;
            DataArray[1, 9, 4] = 4.54F;
            DataArray[1, 10, 4] = 4.39F;
            DataArray[1, 11, 4] = 4.15F;
            DataArray[1, 12, 4] = 3.65F;

            DataArray[1, 0, 5] = 21;
            DataArray[1, 1, 5] = 4.88F;
            DataArray[1, 2, 5] = 5.18F;
            DataArray[1, 3, 5] = 5.47F;
            DataArray[1, 4, 5] = 5.41F;
            DataArray[1, 5, 5] = 5.17F;
            DataArray[1, 6, 5] = 4.92F;
            DataArray[1, 7, 5] = 4.72F;
            DataArray[1, 8, 5] = 4.43F;
            DataArray[1, 9, 5] = 4.33F;
            DataArray[1, 10, 5] = 4.18F;
            DataArray[1, 11, 5] = 3.93F;
            DataArray[1, 12, 5] = 3.44F;

            DataArray[1, 0, 6] = 23;
            DataArray[1, 1, 6] = 4.84F;
            DataArray[1, 2, 6] = 5.13F;
            DataArray[1, 3, 6] = 5.43F;
            DataArray[1, 4, 6] = 4.99F;
            DataArray[1, 5, 6] = 4.74F;
            DataArray[1, 6, 6] = 4.49F;
            DataArray[1, 7, 6] = 4.3F;
            DataArray[1, 8, 6] = 4.0F;
            DataArray[1, 9, 6] = 3.90F;
            DataArray[1, 10, 6] = 3.75F;
            DataArray[1, 11, 6] = 3.51F;
            DataArray[1, 12, 6] = 3.01F;

            DataArray[1, 0, 7] = 25;
            DataArray[1, 1, 7] = 4.79F;
            DataArray[1, 2, 7] = 5.09F;
            // As in block 0, key 25 peaks at -15 (5.09) and falls after it. In this block every
            // column peaks on the same row as in the 50 % block.
            DataArray[1, 3, 7] = 5.05F;
            DataArray[1, 4, 7] = 4.56F;
            DataArray[1, 5, 7] = 4.31F;
            DataArray[1, 6, 7] = 4.07F;
            DataArray[1, 7, 7] = 3.87F;
            DataArray[1, 8, 7] = 3.57F;
            DataArray[1, 9, 7] = 3.47F;
            DataArray[1, 10, 7] = 3.33F;
            DataArray[1, 11, 7] = 3.08F;
            DataArray[1, 12, 7] = 2.59F;

            // 70 %
            DataArray[2, 0, 0] = 70;
            // Block 2 holds the 70 % ratio, and its twelve temperature keys again match block 0
            // one for one.
            DataArray[2, 1, 0] = -20;
            DataArray[2, 2, 0] = -15;
            DataArray[2, 3, 0] = -10;
            DataArray[2, 4, 0] = -5;
            DataArray[2, 5, 0] = -2.5F;
            DataArray[2, 6, 0] = 0;
            DataArray[2, 7, 0] = +2;
            DataArray[2, 8, 0] = +5;
            DataArray[2, 9, 0] = +6;
            DataArray[2, 10, 0] = 7.5F;
            DataArray[2, 11, 0] = 10;
            DataArray[2, 12, 0] = 15;

            DataArray[2, 0, 1] = 15;
            DataArray[2, 1, 1] = 5.99F;
            DataArray[2, 2, 1] = 6.34F;
            DataArray[2, 3, 1] = 6.69F;
            DataArray[2, 4, 1] = 7.05F;
            DataArray[2, 5, 1] = 7.22F;
            DataArray[2, 6, 1] = 7.4F;
            DataArray[2, 7, 1] = 7.16F;
            DataArray[2, 8, 1] = 6.81F;
            DataArray[2, 9, 1] = 6.69F;
            DataArray[2, 10, 1] = 6.52F;
            DataArray[2, 11, 1] = 6.22F;
            DataArray[2, 12, 1] = 5.63F;

            DataArray[2, 0, 2] = 17;
            DataArray[2, 1, 2] = 5.93F;
            DataArray[2, 2, 2] = 6.29F;
            DataArray[2, 3, 2] = 6.64F;
            DataArray[2, 4, 2] = 6.99F;
            DataArray[2, 5, 2] = 7.17F;
            DataArray[2, 6, 2] = 6.89F;
            DataArray[2, 7, 2] = 6.65F;
            DataArray[2, 8, 2] = 6.3F;
            DataArray[2, 9, 2] = 6.18F;
            DataArray[2, 10, 2] = 6.01F;
            DataArray[2, 11, 2] = 5.71F;
            DataArray[2, 12, 2] = 5.12F;

            DataArray[2, 0, 3] = 19;
            DataArray[2, 1, 3] = 5.88F;
            DataArray[2, 2, 3] = 6.23F;
            DataArray[2, 3, 3] = 6.58F;
            DataArray[2, 4, 3] = 6.94F;
            DataArray[2, 5, 3] = 6.67F;
            // A full index example: 70 % is block (70 - 50) / 10 = 2, 0 outdoor is row 6, and key
            // 19 is column 3. So [2, 6, 3] = 6.38, the value assigned on this line.
            DataArray[2, 6, 3] = 6.38F;
            DataArray[2, 7, 3] = 6.14F;
            DataArray[2, 8, 3] = 5.79F;
            DataArray[2, 9, 3] = 5.67F;
            DataArray[2, 10, 3] = 5.5F;
            DataArray[2, 11, 3] = 5.20F;
            DataArray[2, 12, 3] = 4.61F;

            DataArray[2, 0, 4] = 20;
            DataArray[2, 1, 4] = 5.85F;
            DataArray[2, 2, 4] = 6.21F;
            DataArray[2, 3, 4] = 6.56F;
            DataArray[2, 4, 4] = 6.71F;
            DataArray[2, 5, 4] = 6.42F;
            DataArray[2, 6, 4] = 6.12F;
            DataArray[2, 7, 4] = 5.89F;
            DataArray[2, 8, 4] = 5.54F;
            DataArray[2, 9, 4] = 5.42F;
            DataArray[2, 10, 4] = 5.24F;
            DataArray[2, 11, 4] = 4.95F;
            DataArray[2, 12, 4] = 4.36F;

            DataArray[2, 0, 5] = 21;
            DataArray[2, 1, 5] = 5.83F;
            DataArray[2, 2, 5] = 6.18F;
            DataArray[2, 3, 5] = 6.53F;
            DataArray[2, 4, 5] = 6.46F;
            DataArray[2, 5, 5] = 6.16F;
            DataArray[2, 6, 5] = 5.87F;
            DataArray[2, 7, 5] = 5.63F;
            DataArray[2, 8, 5] = 5.28F;
            DataArray[2, 9, 5] = 5.16F;
            DataArray[2, 10, 5] = 4.99F;
            DataArray[2, 11, 5] = 4.69F;
            DataArray[2, 12, 5] = 4.11F;

            DataArray[2, 0, 6] = 23;
            DataArray[2, 1, 6] = 5.77F;
            DataArray[2, 2, 6] = 6.12F;
            DataArray[2, 3, 6] = 6.48F;
            DataArray[2, 4, 6] = 5.95F;
            DataArray[2, 5, 6] = 5.65F;
            DataArray[2, 6, 6] = 5.36F;
            DataArray[2, 7, 6] = 5.12F;
            DataArray[2, 8, 6] = 4.77F;
            DataArray[2, 9, 6] = 4.65F;
            DataArray[2, 10, 6] = 4.48F;
            DataArray[2, 11, 6] = 4.18F;
            // 3.60F is stored as 3.6. At 70 % key 23 ends at 15 with this value, above the 3.09
            // that key 25 holds on the last line of the block.
            DataArray[2, 12, 6] = 3.60F;

            DataArray[2, 0, 7] = 25;
            DataArray[2, 1, 7] = 5.72F;
            DataArray[2, 2, 7] = 6.07F;
            DataArray[2, 3, 7] = 6.03F;
            DataArray[2, 4, 7] = 5.44F;
            DataArray[2, 5, 7] = 5.14F;
            DataArray[2, 6, 7] = 4.85F;
            DataArray[2, 7, 7] = 4.62F;
            DataArray[2, 8, 7] = 4.26F;
            DataArray[2, 9, 7] = 4.14F;
            DataArray[2, 10, 7] = 3.97F;
            DataArray[2, 11, 7] = 3.67F;
            DataArray[2, 12, 7] = 3.09F;

            // 80 %
            DataArray[3, 0, 0] = 80;
            // Block 3 holds 80 %. The layout is identical to the earlier blocks; only the body
            // values differ.
            DataArray[3, 1, 0] = -20;
            DataArray[3, 2, 0] = -15;
            DataArray[3, 3, 0] = -10;
            DataArray[3, 4, 0] = -5;
            DataArray[3, 5, 0] = -2.5F;
            DataArray[3, 6, 0] = 0;
            DataArray[3, 7, 0] = +2;
            DataArray[3, 8, 0] = +5;
            DataArray[3, 9, 0] = +6;
            DataArray[3, 10, 0] = 7.5F;
            DataArray[3, 11, 0] = 10;
            DataArray[3, 12, 0] = 15;

            DataArray[3, 0, 1] = 15;
            DataArray[3, 1, 1] = 6.96F;
            DataArray[3, 2, 1] = 7.37F;
            DataArray[3, 3, 1] = 7.78F;
            DataArray[3, 4, 1] = 8.19F;
            DataArray[3, 5, 1] = 8.39F;
            // Key 15 in the 80 % block peaks at 8.59 at 0 (row 6). That is still below the 10.36
            // seen in higher blocks, so no flat run appears here.
            DataArray[3, 6, 1] = 8.59F;
            DataArray[3, 7, 1] = 8.32F;
            DataArray[3, 8, 1] = 7.91F;
            DataArray[3, 9, 1] = 7.77F;
            DataArray[3, 10, 1] = 7.57F;
            DataArray[3, 11, 1] = 7.23F;
            DataArray[3, 12, 1] = 6.55F;

            DataArray[3, 0, 2] = 17;
            DataArray[3, 1, 2] = 6.89F;
            DataArray[3, 2, 2] = 7.3F;
            DataArray[3, 3, 2] = 7.71F;
            DataArray[3, 4, 2] = 8.12F;
            DataArray[3, 5, 2] = 8.33F;
            // 8F is the same float as 8.00F; the form of the literal does not change the stored
            // value.
            DataArray[3, 6, 2] = 8F;
            DataArray[3, 7, 2] = 7.73F;
            DataArray[3, 8, 2] = 7.32F;
            DataArray[3, 9, 2] = 7.18F;
            DataArray[3, 10, 2] = 6.98F;
            DataArray[3, 11, 2] = 6.64F;
            DataArray[3, 12, 2] = 5.95F;

            DataArray[3, 0, 3] = 19;
            DataArray[3, 1, 3] = 6.83F;
            DataArray[3, 2, 3] = 7.24F;
            DataArray[3, 3, 3] = 7.65F;
            DataArray[3, 4, 3] = 8.06F;
            DataArray[3, 5, 3] = 7.75F;
            DataArray[3, 6, 3] = 7.41F;
            DataArray[3, 7, 3] = 7.14F;
            DataArray[3, 8, 3] = 6.73F;
            DataArray[3, 9, 3] = 6.59F;
            DataArray[3, 10, 3] = 6.39F;
            DataArray[3, 11, 3] = 6.04F;
            DataArray[3, 12, 3] = 5.36F;

            DataArray[3, 0, 4] = 20;
            DataArray[3, 1, 4] = 6.80F;
            DataArray[3, 2, 4] = 7.21F;
            DataArray[3, 3, 4] = 7.62F;
            DataArray[3, 4, 4] = 7.80F;
            DataArray[3, 5, 4] = 7.46F;
            DataArray[3, 6, 4] = 7.11F;
            DataArray[3, 7, 4] = 6.84F;
            DataArray[3, 8, 4] = 6.43F;
            DataArray[3, 9, 4] = 6.30F;
            DataArray[3, 10, 4] = 6.09F;
            DataArray[3, 11, 4] = 5.75F;
            DataArray[3, 12, 4] = 5.07F;

            DataArray[3, 0, 5] = 21;
            DataArray[3, 1, 5] = 6.77F;
            DataArray[3, 2, 5] = 7.18F;
            DataArray[3, 3, 5] = 7.59F;
            DataArray[3, 4, 5] = 7.50F;
            DataArray[3, 5, 5] = 7.16F;
            DataArray[3, 6, 5] = 6.82F;
            DataArray[3, 7, 5] = 6.55F;
            DataArray[3, 8, 5] = 6.14F;
            DataArray[3, 9, 5] = 6.00F;
            DataArray[3, 10, 5] = 5.79F;
            DataArray[3, 11, 5] = 5.45F;
            DataArray[3, 12, 5] = 4.77F;

            DataArray[3, 0, 6] = 23;
            DataArray[3, 1, 6] = 6.71F;
            DataArray[3, 2, 6] = 7.11F;
            DataArray[3, 3, 6] = 7.52F;
            DataArray[3, 4, 6] = 6.91F;
            DataArray[3, 5, 6] = 6.57F;
            DataArray[3, 6, 6] = 6.23F;
            DataArray[3, 7, 6] = 5.95F;
            DataArray[3, 8, 6] = 5.54F;
            DataArray[3, 9, 6] = 5.41F;
            DataArray[3, 10, 6] = 5.20F;
            DataArray[3, 11, 6] = 4.86F;
            DataArray[3, 12, 6] = 4.18F;

            DataArray[3, 0, 7] = 25;
            DataArray[3, 1, 7] = 6.64F;
            DataArray[3, 2, 7] = 7.05F;
            DataArray[3, 3, 7] = 7.00F;
            DataArray[3, 4, 7] = 6.32F;
            DataArray[3, 5, 7] = 5.98F;
            DataArray[3, 6, 7] = 5.64F;
            DataArray[3, 7, 7] = 5.36F;
            DataArray[3, 8, 7] = 4.95F;
            DataArray[3, 9, 7] = 4.82F;
            DataArray[3, 10, 7] = 4.61F;
            DataArray[3, 11, 7] = 4.27F;
            DataArray[3, 12, 7] = 3.59F;

            // 90 %
            DataArray[4, 0, 0] = 90;
            // Block 4 holds 90 %, the last ratio whose body values all stay below 10.36; the
            // largest here is 9.68, at 0 for key 15.
            DataArray[4, 1, 0] = -20;
            DataArray[4, 2, 0] = -15;
            DataArray[4, 3, 0] = -10;
            DataArray[4, 4, 0] = -5;
            DataArray[4, 5, 0] = -2.5F;
            DataArray[4, 6, 0] = 0;
            DataArray[4, 7, 0] = +2;
            DataArray[4, 8, 0] = +5;
            DataArray[4, 9, 0] = +6;
            DataArray[4, 10, 0] = 7.5F;
            DataArray[4, 11, 0] = 10;
            DataArray[4, 12, 0] = 15;

            DataArray[4, 0, 1] = 15;
            DataArray[4, 1, 1] = 7.84F;
            DataArray[4, 2, 1] = 8.30F;
            DataArray[4, 3, 1] = 8.76F;
            DataArray[4, 4, 1] = 9.22F;
            DataArray[4, 5, 1] = 9.45F;
            DataArray[4, 6, 1] = 9.68F;
            DataArray[4, 7, 1] = 9.37F;
            DataArray[4, 8, 1] = 8.91F;
            DataArray[4, 9, 1] = 8.76F;
            DataArray[4, 10, 1] = 8.53F;
            DataArray[4, 11, 1] = 8.14F;
            DataArray[4, 12, 1] = 7.37F;

            DataArray[4, 0, 2] = 17;
            DataArray[4, 1, 2] = 7.77F;
            DataArray[4, 2, 2] = 8.23F;
            DataArray[4, 3, 2] = 8.69F;
            DataArray[4, 4, 2] = 9.15F;
            DataArray[4, 5, 2] = 9.38F;
            DataArray[4, 6, 2] = 9.02F;
            DataArray[4, 7, 2] = 8.71F;
            DataArray[4, 8, 2] = 8.25F;
            DataArray[4, 9, 2] = 8.09F;
            DataArray[4, 10, 2] = 7.86F;
            DataArray[4, 11, 2] = 7.48F;
            DataArray[4, 12, 2] = 6.71F;

            DataArray[4, 0, 3] = 19;
            DataArray[4, 1, 3] = 7.7F;
            DataArray[4, 2, 3] = 8.16F;
            DataArray[4, 3, 3] = 8.62F;
            DataArray[4, 4, 3] = 9.08F;
            DataArray[4, 5, 3] = 8.73F;
            DataArray[4, 6, 3] = 8.35F;
            DataArray[4, 7, 3] = 8.04F;
            DataArray[4, 8, 3] = 7.58F;
            DataArray[4, 9, 3] = 7.43F;
            DataArray[4, 10, 3] = 7.19F;
            DataArray[4, 11, 3] = 6.81F;
            DataArray[4, 12, 3] = 6.04F;

            DataArray[4, 0, 4] = 20;
            DataArray[4, 1, 4] = 7.66F;
            DataArray[4, 2, 4] = 8.12F;
            DataArray[4, 3, 4] = 8.58F;
            // At 90 %, key 20 peaks at -5 with 8.79 and falls to 5.71 at 15, the same peak row it
            // has in the lower blocks.
            DataArray[4, 4, 4] = 8.79F;
            DataArray[4, 5, 4] = 8.40F;
            DataArray[4, 6, 4] = 8.02F;
            DataArray[4, 7, 4] = 7.71F;
            DataArray[4, 8, 4] = 7.25F;
            DataArray[4, 9, 4] = 7.09F;
            DataArray[4, 10, 4] = 6.86F;
            DataArray[4, 11, 4] = 6.48F;
            DataArray[4, 12, 4] = 5.71F;

            DataArray[4, 0, 5] = 21;
            DataArray[4, 1, 5] = 7.63F;
            DataArray[4, 2, 5] = 8.09F;
            DataArray[4, 3, 5] = 8.55F;
            DataArray[4, 4, 5] = 8.45F;
            DataArray[4, 5, 5] = 8.07F;
            DataArray[4, 6, 5] = 7.68F;
            DataArray[4, 7, 5] = 7.37F;
            DataArray[4, 8, 5] = 6.91F;
            DataArray[4, 9, 5] = 6.76F;
            DataArray[4, 10, 5] = 6.53F;
            DataArray[4, 11, 5] = 6.14F;
            DataArray[4, 12, 5] = 5.37F;

            DataArray[4, 0, 6] = 23;
            DataArray[4, 1, 6] = 7.55F;
            DataArray[4, 2, 6] = 8.02F;
            DataArray[4, 3, 6] = 8.48F;
            DataArray[4, 4, 6] = 7.78F;
            DataArray[4, 5, 6] = 7.40F;
            DataArray[4, 6, 6] = 7.02F;
            DataArray[4, 7, 6] = 6.71F;
            DataArray[4, 8, 6] = 6.25F;
            DataArray[4, 9, 6] = 6.09F;
            DataArray[4, 10, 6] = 5.86F;
            DataArray[4, 11, 6] = 5.48F;
            DataArray[4, 12, 6] = 4.71F;

            DataArray[4, 0, 7] = 25;
            DataArray[4, 1, 7] = 7.48F;
            DataArray[4, 2, 7] = 7.94F;
            DataArray[4, 3, 7] = 7.89F;
            DataArray[4, 4, 7] = 7.12F;
            DataArray[4, 5, 7] = 6.73F;
            DataArray[4, 6, 7] = 6.35F;
            DataArray[4, 7, 7] = 6.04F;
            DataArray[4, 8, 7] = 5.58F;
            DataArray[4, 9, 7] = 5.42F;
            DataArray[4, 10, 7] = 5.19F;
            DataArray[4, 11, 7] = 4.81F;
            DataArray[4, 12, 7] = 4.04F;

            // 100 %
            DataArray[5, 0, 0] = 100;
            // Block 5 holds 100 %. From this block on, several cells repeat 10.36 exactly, and no
            // body value anywhere in the table goes above 10.36.
            DataArray[5, 1, 0] = -20;
            DataArray[5, 2, 0] = -15;
            DataArray[5, 3, 0] = -10;
            DataArray[5, 4, 0] = -5;
            DataArray[5, 5, 0] = -2.5F;
            DataArray[5, 6, 0] = 0;
            DataArray[5, 7, 0] = +2;
            DataArray[5, 8, 0] = +5;
            DataArray[5, 9, 0] = +6;
            DataArray[5, 10, 0] = 7.5F;
            DataArray[5, 11, 0] = 10;
            DataArray[5, 12, 0] = 15;

            DataArray[5, 0, 1] = 15;
            DataArray[5, 1, 1] = 8.81F;
            DataArray[5, 2, 1] = 9.32F;
            DataArray[5, 3, 1] = 9.84F;
            // For key 15 the four rows from -5 to +2 (rows 4 to 7) all hold 10.36. The column is
            // flat across them instead of showing the single peak at 0 seen in the lower blocks.
            DataArray[5, 4, 1] = 10.36F;
            DataArray[5, 5, 1] = 10.36F;
            DataArray[5, 6, 1] = 10.36F;
            DataArray[5, 7, 1] = 10.36F;
            DataArray[5, 8, 1] = 10.01F;
            DataArray[5, 9, 1] = 9.84F;
            DataArray[5, 10, 1] = 9.58F;
            DataArray[5, 11, 1] = 9.15F;
            DataArray[5, 12, 1] = 8.28F;

            DataArray[5, 0, 2] = 17;
            DataArray[5, 1, 2] = 8.73F;
            DataArray[5, 2, 2] = 9.25F;
            DataArray[5, 3, 2] = 9.76F;
            DataArray[5, 4, 2] = 10.28F;
            // Key 17 reaches 10.36 only at -2.5 (row 5) in this block, with 10.28 just before it
            // at -5.
            DataArray[5, 5, 2] = 10.36F;
            DataArray[5, 6, 2] = 10.13F;
            DataArray[5, 7, 2] = 9.78F;
            DataArray[5, 8, 2] = 9.27F;
            DataArray[5, 9, 2] = 9.09F;
            DataArray[5, 10, 2] = 8.83F;
            DataArray[5, 11, 2] = 8.40F;
            DataArray[5, 12, 2] = 7.54F;

            DataArray[5, 0, 3] = 19;
            DataArray[5, 1, 3] = 8.65F;
            DataArray[5, 2, 3] = 9.17F;
            DataArray[5, 3, 3] = 9.68F;
            // Key 19 peaks at 10.20 here. Across the higher blocks this cell climbs to 10.26 and
            // 10.31 and reaches 10.36 only at 130 %.
            DataArray[5, 4, 3] = 10.20F;
            DataArray[5, 5, 3] = 9.81F;
            DataArray[5, 6, 3] = 9.38F;
            DataArray[5, 7, 3] = 9.03F;
            DataArray[5, 8, 3] = 8.52F;
            DataArray[5, 9, 3] = 8.34F;
            DataArray[5, 10, 3] = 8.08F;
            DataArray[5, 11, 3] = 7.65F;
            DataArray[5, 12, 3] = 6.79F;

            DataArray[5, 0, 4] = 20;
            DataArray[5, 1, 4] = 8.61F;
            DataArray[5, 2, 4] = 9.13F;
            DataArray[5, 3, 4] = 9.64F;
            DataArray[5, 4, 4] = 9.87F;
            DataArray[5, 5, 4] = 9.44F;
            DataArray[5, 6, 4] = 9.01F;
            DataArray[5, 7, 4] = 8.66F;
            DataArray[5, 8, 4] = 8.14F;
            DataArray[5, 9, 4] = 7.97F;
            DataArray[5, 10, 4] = 7.71F;
            DataArray[5, 11, 4] = 7.28F;
            DataArray[5, 12, 4] = 6.41F;

            DataArray[5, 0, 5] = 21;
            DataArray[5, 1, 5] = 8.57F;
            DataArray[5, 2, 5] = 9.09F;
            DataArray[5, 3, 5] = 9.60F;
            // In the 100 % block only keys 15 and 17 contain 10.36. Key 21 peaks at -10 with 9.60,
            // well below that value.
            DataArray[5, 4, 5] = 9.50F;
            DataArray[5, 5, 5] = 9.06F;
            DataArray[5, 6, 5] = 8.63F;
            DataArray[5, 7, 5] = 8.29F;
            DataArray[5, 8, 5] = 7.77F;
            DataArray[5, 9, 5] = 7.59F;
            DataArray[5, 10, 5] = 7.33F;
            DataArray[5, 11, 5] = 6.90F;
            DataArray[5, 12, 5] = 6.04F;

            DataArray[5, 0, 6] = 23;
            DataArray[5, 1, 6] = 8.49F;
            DataArray[5, 2, 6] = 9.01F;
            DataArray[5, 3, 6] = 9.52F;
            DataArray[5, 4, 6] = 8.75F;
            DataArray[5, 5, 6] = 8.31F;
            DataArray[5, 6, 6] = 7.88F;
            DataArray[5, 7, 6] = 7.54F;
            DataArray[5, 8, 6] = 7.02F;
            DataArray[5, 9, 6] = 6.84F;
            DataArray[5, 10, 6] = 6.59F;
            DataArray[5, 11, 6] = 6.15F;
            DataArray[5, 12, 6] = 5.29F;

            DataArray[5, 0, 7] = 25;
            DataArray[5, 1, 7] = 8.41F;
            DataArray[5, 2, 7] = 8.93F;
            DataArray[5, 3, 7] = 8.86F;
            DataArray[5, 4, 7] = 8.00F;
            DataArray[5, 5, 7] = 7.57F;
            DataArray[5, 6, 7] = 7.13F;
            DataArray[5, 7, 7] = 6.79F;
            DataArray[5, 8, 7] = 6.27F;
            DataArray[5, 9, 7] = 6.10F;
            DataArray[5, 10, 7] = 5.84F;
            DataArray[5, 11, 7] = 5.40F;
            DataArray[5, 12, 7] = 4.54F;



            // 110 %
            DataArray[6, 0, 0] = 110;
            // Block 6 holds 110 %. Above 100 % the body values change far less per block than
            // below it: at -20 and key 15 they run 8.81, 8.86, 8.90 and 8.95 from 100 % to 130 %,
            // steps of about 0.05 instead of about 0.9.
            DataArray[6, 1, 0] = -20;
            DataArray[6, 2, 0] = -15;
            DataArray[6, 3, 0] = -10;
            DataArray[6, 4, 0] = -5;
            DataArray[6, 5, 0] = -2.5F;
            DataArray[6, 6, 0] = 0;
            DataArray[6, 7, 0] = +2;
            DataArray[6, 8, 0] = +5;
            DataArray[6, 9, 0] = +6;
            DataArray[6, 10, 0] = 7.5F;
            DataArray[6, 11, 0] = 10;
            DataArray[6, 12, 0] = 15;

            DataArray[6, 0, 1] = 15;
            DataArray[6, 1, 1] = 8.86F;
            DataArray[6, 2, 1] = 9.38F;
            DataArray[6, 3, 1] = 9.90F;
            // Rows 4 to 7 of key 15 again sit at 10.36. For this column the 100 % and 110 % blocks
            // agree in those rows and differ only outside them.
            DataArray[6, 4, 1] = 10.36F;
            DataArray[6, 5, 1] = 10.36F;
            DataArray[6, 6, 1] = 10.36F;
            DataArray[6, 7, 1] = 10.36F;
            DataArray[6, 8, 1] = 10.07F;
            DataArray[6, 9, 1] = 9.90F;
            DataArray[6, 10, 1] = 9.64F;
            DataArray[6, 11, 1] = 9.20F;
            DataArray[6, 12, 1] = 8.33F;

            DataArray[6, 0, 2] = 17;
            DataArray[6, 1, 2] = 8.78F;
            DataArray[6, 2, 2] = 9.30F;
            DataArray[6, 3, 2] = 9.82F;
            // Key 17 at -5 is 10.34, just under 10.36; in the 120 % and 130 % blocks the same cell
            // is 10.36.
            DataArray[6, 4, 2] = 10.34F;
            DataArray[6, 5, 2] = 10.36F;
            DataArray[6, 6, 2] = 10.19F;
            DataArray[6, 7, 2] = 9.84F;
            DataArray[6, 8, 2] = 9.32F;
            DataArray[6, 9, 2] = 9.15F;
            DataArray[6, 10, 2] = 8.89F;
            DataArray[6, 11, 2] = 8.45F;
            DataArray[6, 12, 2] = 7.58F;

            DataArray[6, 0, 3] = 19;
            DataArray[6, 1, 3] = 8.70F;
            DataArray[6, 2, 3] = 9.22F;
            DataArray[6, 3, 3] = 9.74F;
            DataArray[6, 4, 3] = 10.26F;
            DataArray[6, 5, 3] = 9.87F;
            DataArray[6, 6, 3] = 9.44F;
            DataArray[6, 7, 3] = 9.09F;
            DataArray[6, 8, 3] = 8.57F;
            DataArray[6, 9, 3] = 8.39F;
            DataArray[6, 10, 3] = 8.13F;
            DataArray[6, 11, 3] = 7.70F;
            DataArray[6, 12, 3] = 6.83F;

            DataArray[6, 0, 4] = 20;
            DataArray[6, 1, 4] = 8.66F;
            DataArray[6, 2, 4] = 9.18F;
            DataArray[6, 3, 4] = 9.70F;
            DataArray[6, 4, 4] = 9.93F;
            DataArray[6, 5, 4] = 9.50F;
            DataArray[6, 6, 4] = 9.06F;
            DataArray[6, 7, 4] = 8.71F;
            DataArray[6, 8, 4] = 8.19F;
            DataArray[6, 9, 4] = 8.02F;
            DataArray[6, 10, 4] = 7.76F;
            DataArray[6, 11, 4] = 7.32F;
            DataArray[6, 12, 4] = 6.45F;

            DataArray[6, 0, 5] = 21;
            DataArray[6, 1, 5] = 8.62F;
            DataArray[6, 2, 5] = 9.14F;
            DataArray[6, 3, 5] = 9.66F;
            DataArray[6, 4, 5] = 9.55F;
            DataArray[6, 5, 5] = 9.12F;
            DataArray[6, 6, 5] = 8.68F;
            DataArray[6, 7, 5] = 8.34F;
            DataArray[6, 8, 5] = 7.81F;
            DataArray[6, 9, 5] = 7.64F;
            DataArray[6, 10, 5] = 7.38F;
            DataArray[6, 11, 5] = 6.94F;
            DataArray[6, 12, 5] = 6.07F;

            DataArray[6, 0, 6] = 23;
            DataArray[6, 1, 6] = 8.54F;
            DataArray[6, 2, 6] = 9.06F;
            DataArray[6, 3, 6] = 9.58F;
            DataArray[6, 4, 6] = 8.80F;
            DataArray[6, 5, 6] = 8.36F;
            DataArray[6, 6, 6] = 7.93F;
            DataArray[6, 7, 6] = 7.58F;
            DataArray[6, 8, 6] = 7.06F;
            DataArray[6, 9, 6] = 6.89F;
            DataArray[6, 10, 6] = 6.62F;
            DataArray[6, 11, 6] = 6.19F;
            DataArray[6, 12, 6] = 5.32F;

            DataArray[6, 0, 7] = 25;
            DataArray[6, 1, 7] = 8.46F;
            DataArray[6, 2, 7] = 8.98F;
            DataArray[6, 3, 7] = 8.92F;
            DataArray[6, 4, 7] = 8.05F;
            DataArray[6, 5, 7] = 7.61F;
            DataArray[6, 6, 7] = 7.18F;
            DataArray[6, 7, 7] = 6.83F;
            DataArray[6, 8, 7] = 6.31F;
            DataArray[6, 9, 7] = 6.13F;
            DataArray[6, 10, 7] = 5.87F;
            DataArray[6, 11, 7] = 5.44F;
            DataArray[6, 12, 7] = 4.57F;


            // 120 %
            DataArray[7, 0, 0] = 120;
            // Block 7 holds 120 %. Compared with 110 %, most body values rise by about 0.04, and
            // more cells reach 10.36.
            DataArray[7, 1, 0] = -20;
            DataArray[7, 2, 0] = -15;
            DataArray[7, 3, 0] = -10;
            DataArray[7, 4, 0] = -5;
            DataArray[7, 5, 0] = -2.5F;
            DataArray[7, 6, 0] = 0;
            DataArray[7, 7, 0] = +2;
            DataArray[7, 8, 0] = +5;
            DataArray[7, 9, 0] = +6;
            DataArray[7, 10, 0] = 7.5F;
            DataArray[7, 11, 0] = 10;
            DataArray[7, 12, 0] = 15;

            DataArray[7, 0, 1] = 15;
            DataArray[7, 1, 1] = 8.90F;
            DataArray[7, 2, 1] = 9.43F;
            DataArray[7, 3, 1] = 9.95F;
            DataArray[7, 4, 1] = 10.36F;
            DataArray[7, 5, 1] = 10.36F;
            DataArray[7, 6, 1] = 10.36F;
            DataArray[7, 7, 1] = 10.36F;
            DataArray[7, 8, 1] = 10.12F;
            DataArray[7, 9, 1] = 9.95F;
            DataArray[7, 10, 1] = 9.69F;
            DataArray[7, 11, 1] = 9.25F;
            DataArray[7, 12, 1] = 8.38F;

            DataArray[7, 0, 2] = 17;
            DataArray[7, 1, 2] = 8.82F;
            DataArray[7, 2, 2] = 9.35F;
            DataArray[7, 3, 2] = 9.87F;
            // Key 17 now holds 10.36 at both -5 and -2.5 (rows 4 and 5), one row more than in the
            // 100 % and 110 % blocks.
            DataArray[7, 4, 2] = 10.36F;
            DataArray[7, 5, 2] = 10.36F;
            DataArray[7, 6, 2] = 10.24F;
            DataArray[7, 7, 2] = 9.89F;
            DataArray[7, 8, 2] = 9.37F;
            DataArray[7, 9, 2] = 9.19F;
            DataArray[7, 10, 2] = 8.93F;
            DataArray[7, 11, 2] = 8.49F;
            DataArray[7, 12, 2] = 7.62F;

            DataArray[7, 0, 3] = 19;
            DataArray[7, 1, 3] = 8.74F;
            DataArray[7, 2, 3] = 9.27F;
            DataArray[7, 3, 3] = 9.79F;
            DataArray[7, 4, 3] = 10.31F;
            DataArray[7, 5, 3] = 9.92F;
            DataArray[7, 6, 3] = 9.48F;
            DataArray[7, 7, 3] = 9.13F;
            DataArray[7, 8, 3] = 8.61F;
            DataArray[7, 9, 3] = 8.43F;
            DataArray[7, 10, 3] = 8.17F;
            DataArray[7, 11, 3] = 7.74F;
            DataArray[7, 12, 3] = 6.86F;

            DataArray[7, 0, 4] = 20;
            DataArray[7, 1, 4] = 8.70F;
            DataArray[7, 2, 4] = 9.23F;
            DataArray[7, 3, 4] = 9.75F;
            DataArray[7, 4, 4] = 9.98F;
            DataArray[7, 5, 4] = 9.54F;
            DataArray[7, 6, 4] = 9.11F;
            DataArray[7, 7, 4] = 8.76F;
            DataArray[7, 8, 4] = 8.23F;
            DataArray[7, 9, 4] = 8.06F;
            DataArray[7, 10, 4] = 7.79F;
            DataArray[7, 11, 4] = 7.36F;
            DataArray[7, 12, 4] = 6.48F;

            DataArray[7, 0, 5] = 21;
            DataArray[7, 1, 5] = 8.66F;
            DataArray[7, 2, 5] = 9.19F;
            DataArray[7, 3, 5] = 9.71F;
            DataArray[7, 4, 5] = 9.60F;
            DataArray[7, 5, 5] = 9.16F;
            DataArray[7, 6, 5] = 8.73F;
            DataArray[7, 7, 5] = 8.38F;
            DataArray[7, 8, 5] = 7.85F;
            DataArray[7, 9, 5] = 7.68F;
            DataArray[7, 10, 5] = 7.42F;
            DataArray[7, 11, 5] = 6.98F;
            DataArray[7, 12, 5] = 6.10F;

            DataArray[7, 0, 6] = 23;
            DataArray[7, 1, 6] = 8.58F;
            DataArray[7, 2, 6] = 9.11F;
            DataArray[7, 3, 6] = 9.63F;
            DataArray[7, 4, 6] = 8.84F;
            DataArray[7, 5, 6] = 8.41F;
            DataArray[7, 6, 6] = 7.97F;
            DataArray[7, 7, 6] = 7.62F;
            DataArray[7, 8, 6] = 7.09F;
            DataArray[7, 9, 6] = 6.92F;
            DataArray[7, 10, 6] = 6.66F;
            DataArray[7, 11, 6] = 6.22F;
            DataArray[7, 12, 6] = 5.35F;

            DataArray[7, 0, 7] = 25;
            DataArray[7, 1, 7] = 8.50F;
            DataArray[7, 2, 7] = 9.02F;
            DataArray[7, 3, 7] = 8.96F;
            DataArray[7, 4, 7] = 8.09F;
            DataArray[7, 5, 7] = 7.65F;
            DataArray[7, 6, 7] = 7.21F;
            DataArray[7, 7, 7] = 6.86F;
            DataArray[7, 8, 7] = 6.34F;
            DataArray[7, 9, 7] = 6.16F;
            DataArray[7, 10, 7] = 5.90F;
            DataArray[7, 11, 7] = 5.46F;
            DataArray[7, 12, 7] = 4.59F;


            // 130 %
            DataArray[8, 0, 0] = 130;
            // Block 8 holds 130 %, the last block. Index 8 is the highest that the first dimension
            // of 9 allows, so a further ratio block needs that dimension raised first.
            DataArray[8, 1, 0] = -20;
            DataArray[8, 2, 0] = -15;
            DataArray[8, 3, 0] = -10;
            DataArray[8, 4, 0] = -5;
            DataArray[8, 5, 0] = -2.5F;
            DataArray[8, 6, 0] = 0;
            DataArray[8, 7, 0] = +2;
            DataArray[8, 8, 0] = +5;
            DataArray[8, 9, 0] = +6;
            DataArray[8, 10, 0] = 7.5F;
            DataArray[8, 11, 0] = 10;
            DataArray[8, 12, 0] = 15;

            DataArray[8, 0, 1] = 15;
            DataArray[8, 1, 1] = 8.95F;
            DataArray[8, 2, 1] = 9.47F;
            // Key 15 reaches 10.00 at -10 here, the highest value at that row in any block, before
            // holding 10.36 from -5 to +2.
            DataArray[8, 3, 1] = 10.00F;
            DataArray[8, 4, 1] = 10.36F;
            DataArray[8, 5, 1] = 10.36F;
            DataArray[8, 6, 1] = 10.36F;
            DataArray[8, 7, 1] = 10.36F;
            DataArray[8, 8, 1] = 10.17F;
            DataArray[8, 9, 1] = 10.00F;
            DataArray[8, 10, 1] = 9.74F;
            DataArray[8, 11, 1] = 9.30F;
            DataArray[8, 12, 1] = 8.42F;

            DataArray[8, 0, 2] = 17;
            DataArray[8, 1, 2] = 8.87F;
            DataArray[8, 2, 2] = 9.39F;
            DataArray[8, 3, 2] = 9.92F;
            DataArray[8, 4, 2] = 10.36F;
            DataArray[8, 5, 2] = 10.36F;
            DataArray[8, 6, 2] = 10.29F;
            DataArray[8, 7, 2] = 9.94F;
            DataArray[8, 8, 2] = 9.41F;
            DataArray[8, 9, 2] = 9.24F;
            DataArray[8, 10, 2] = 8.97F;
            DataArray[8, 11, 2] = 8.53F;
            DataArray[8, 12, 2] = 7.66F;

            DataArray[8, 0, 3] = 19;
            DataArray[8, 1, 3] = 8.79F;
            DataArray[8, 2, 3] = 9.31F;
            DataArray[8, 3, 3] = 9.84F;
            // Key 19 reaches 10.36 at -5 in this block, so at 130 % keys 15, 17 and 19 all touch
            // 10.36. Keys 20 to 25 stay below it, with 10.03 for key 20 as their largest value.
            DataArray[8, 4, 3] = 10.36F;
            DataArray[8, 5, 3] = 9.97F;
            DataArray[8, 6, 3] = 9.53F;
            DataArray[8, 7, 3] = 9.18F;
            DataArray[8, 8, 3] = 8.65F;
            DataArray[8, 9, 3] = 8.48F;
            DataArray[8, 10, 3] = 8.21F;
            DataArray[8, 11, 3] = 7.77F;
            DataArray[8, 12, 3] = 6.90F;

            DataArray[8, 0, 4] = 20;
            DataArray[8, 1, 4] = 8.75F;
            DataArray[8, 2, 4] = 9.27F;
            DataArray[8, 3, 4] = 9.80F;
            DataArray[8, 4, 4] = 10.03F;
            DataArray[8, 5, 4] = 9.59F;
            DataArray[8, 6, 4] = 9.15F;
            DataArray[8, 7, 4] = 8.80F;
            DataArray[8, 8, 4] = 8.27F;
            DataArray[8, 9, 4] = 8.10F;
            DataArray[8, 10, 4] = 7.83F;
            DataArray[8, 11, 4] = 7.39F;
            DataArray[8, 12, 4] = 6.51F;

            DataArray[8, 0, 5] = 21;
            DataArray[8, 1, 5] = 8.70F;
            DataArray[8, 2, 5] = 9.23F;
            DataArray[8, 3, 5] = 9.76F;
            // Key 21 at 130 % still peaks at -10 (9.76), the same row as in the 50 % block.
            DataArray[8, 4, 5] = 9.65F;
            DataArray[8, 5, 5] = 9.21F;
            DataArray[8, 6, 5] = 8.77F;
            DataArray[8, 7, 5] = 8.42F;
            DataArray[8, 8, 5] = 7.89F;
            DataArray[8, 9, 5] = 7.72F;
            DataArray[8, 10, 5] = 7.45F;
            DataArray[8, 11, 5] = 7.01F;
            DataArray[8, 12, 5] = 6.13F;

            DataArray[8, 0, 6] = 23;
            DataArray[8, 1, 6] = 8.62F;
            DataArray[8, 2, 6] = 9.15F;
            DataArray[8, 3, 6] = 9.68F;
            DataArray[8, 4, 6] = 8.89F;
            DataArray[8, 5, 6] = 8.45F;
            DataArray[8, 6, 6] = 8.01F;
            DataArray[8, 7, 6] = 7.66F;
            DataArray[8, 8, 6] = 7.13F;
            DataArray[8, 9, 6] = 6.95F;
            DataArray[8, 10, 6] = 6.69F;
            DataArray[8, 11, 6] = 6.25F;
            DataArray[8, 12, 6] = 5.37F;

            DataArray[8, 0, 7] = 25;
            // Key 25 at 130 % keeps the shape it has at 50 %: a peak at -15 (9.07) and the block's
            // smallest value, 4.61, at 15.
            DataArray[8, 1, 7] = 8.54F;
            DataArray[8, 2, 7] = 9.07F;
            DataArray[8, 3, 7] = 9.00F;
            DataArray[8, 4, 7] = 8.13F;
            DataArray[8, 5, 7] = 7.69F;
            DataArray[8, 6, 7] = 7.25F;
            DataArray[8, 7, 7] = 6.90F;
            DataArray[8, 8, 7] = 6.37F;
            DataArray[8, 9, 7] = 6.19F;
            DataArray[8, 10, 7] = 5.93F;
            DataArray[8, 11, 7] = 5.49F;
            // This is the last cell written, [8, 12, 7]. With it, all 104 cells of each of the
            // nine blocks have been set, so no cell of the array is left at its default null.
            DataArray[8, 12, 7] = 4.61F;

            // The filled array is handed to the inherited Data member as the constructor's last
            // step. DataArray itself is a local variable and goes out of scope when the
            // constructor returns.
            Data = DataArray;
        }
    }
}
