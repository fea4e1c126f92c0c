/*
 * Builds one fixed lookup table as a three-dimensional array of nullable floats and hands it to
 * the TableBase base class through the Data property, with a text label in Comment. The first
 * index picks one of five blocks. Inside each block, row 0 holds the block key in column 0 and
 * five column headings in columns 1 to 5, and column 0 of rows 1 to 3 holds the row headings. The
 * other cells hold the table values. Nothing is computed: all work happens in the constructor, so
 * the table is complete as soon as an instance exists.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members besides the constructor, so any reading of this table goes through what
    /// TableBase offers.
    /// </summary>
    class CoolingPowerConsumptionU_100PEY1E5_8xS_50PF1E5x2
        : TableBase
    {
        /// <summary>
        /// Assigns all 120 cells (5 blocks × 4 rows × 6 columns) before setting Data, so no cell is
        /// left null even though the element type allows it.
        /// </summary>
        public CoolingPowerConsumptionU_100PEY1E5_8xS_50PF1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Sizes are [block, row, column]. Adding a block, row or column means enlarging the
            // matching size here, or the new assignments throw IndexOutOfRangeException.
            Single?[,,] cpc = new Single?[5, 4, 6];
            // Header row of block 0: column 0 is the block key 23, and columns 1 to 5 hold the
            // headings 25, 30, 35, 40, 43, which repeat unchanged in every block.
            cpc[0, 0, 0] = 23;
            cpc[0, 0, 1] = 25;
            cpc[0, 0, 2] = 30;
            cpc[0, 0, 3] = 35;
            cpc[0, 0, 4] = 40;
            cpc[0, 0, 5] = 43;
            // Each data row begins with its heading in column 0 (16, 19, 22 in every block),
            // followed by the five values under the matching column headings.
            cpc[0, 1, 0] = 16;
            cpc[0, 1, 1] = 3.37f;
            cpc[0, 1, 2] = 3.63f;
            cpc[0, 1, 3] = 3.9f;
            cpc[0, 1, 4] = 3.7f;
            cpc[0, 1, 5] = 1.39f;
            cpc[0, 2, 0] = 19;
            cpc[0, 2, 1] = 3.52f;
            cpc[0, 2, 2] = 3.79f;
            cpc[0, 2, 3] = 4.06f;
            cpc[0, 2, 4] = 3.86f;
            cpc[0, 2, 5] = 1.45f;
            cpc[0, 3, 0] = 22;
            cpc[0, 3, 1] = 3.64f;
            cpc[0, 3, 2] = 3.92f;
            cpc[0, 3, 3] = 4.2f;
            cpc[0, 3, 4] = 3.99f;
            cpc[0, 3, 5] = 1.5f;

            // Block 1 has key 25 and the same layout. For example, cpc[1, 2, 3] = 4.13 is the
            // value at block key 25, row heading 19, column heading 35.
            cpc[1, 0, 0] = 25;
            cpc[1, 0, 1] = 25;
            cpc[1, 0, 2] = 30;
            cpc[1, 0, 3] = 35;
            cpc[1, 0, 4] = 40;
            cpc[1, 0, 5] = 43;
            cpc[1, 1, 0] = 16;
            cpc[1, 1, 1] = 3.43f;
            cpc[1, 1, 2] = 3.7f;
            cpc[1, 1, 3] = 3.96f;
            cpc[1, 1, 4] = 3.76f;
            cpc[1, 1, 5] = 1.41f;
            cpc[1, 2, 0] = 19;
            cpc[1, 2, 1] = 3.58f;
            cpc[1, 2, 2] = 3.85f;
            cpc[1, 2, 3] = 4.13f;
            cpc[1, 2, 4] = 3.93f;
            cpc[1, 2, 5] = 1.47f;
            cpc[1, 3, 0] = 22;
            cpc[1, 3, 1] = 3.7f;
            cpc[1, 3, 2] = 3.99f;
            cpc[1, 3, 3] = 4.27f;
            cpc[1, 3, 4] = 4.06f;
            cpc[1, 3, 5] = 1.53f;

            // Block 2 has key 27. Its values rise slightly over block 1 in each cell, e.g. 3.43
            // becomes 3.49 at row heading 16, column heading 25.
            cpc[2, 0, 0] = 27;
            cpc[2, 0, 1] = 25;
            cpc[2, 0, 2] = 30;
            cpc[2, 0, 3] = 35;
            cpc[2, 0, 4] = 40;
            cpc[2, 0, 5] = 43;
            cpc[2, 1, 0] = 16;
            cpc[2, 1, 1] = 3.49f;
            cpc[2, 1, 2] = 3.76f;
            cpc[2, 1, 3] = 4.03f;
            cpc[2, 1, 4] = 3.83f;
            cpc[2, 1, 5] = 1.44f;
            cpc[2, 2, 0] = 19;
            cpc[2, 2, 1] = 3.64f;
            cpc[2, 2, 2] = 3.92f;
            cpc[2, 2, 3] = 4.2f;
            cpc[2, 2, 4] = 3.99f;
            cpc[2, 2, 5] = 1.5f;
            cpc[2, 3, 0] = 22;
            cpc[2, 3, 1] = 3.76f;
            cpc[2, 3, 2] = 4.05f;
            cpc[2, 3, 3] = 4.35f;
            cpc[2, 3, 4] = 4.13f;
            cpc[2, 3, 5] = 1.55f;

            // Block 3 has key 29.
            cpc[3, 0, 0] = 29;
            cpc[3, 0, 1] = 25;
            cpc[3, 0, 2] = 30;
            cpc[3, 0, 3] = 35;
            cpc[3, 0, 4] = 40;
            cpc[3, 0, 5] = 43;
            cpc[3, 1, 0] = 16;
            cpc[3, 1, 1] = 3.50f;
            cpc[3, 1, 2] = 3.77f;
            cpc[3, 1, 3] = 4.04f;
            cpc[3, 1, 4] = 3.84f;
            cpc[3, 1, 5] = 1.44f;
            cpc[3, 2, 0] = 19;
            cpc[3, 2, 1] = 3.65f;
            cpc[3, 2, 2] = 3.93f;
            cpc[3, 2, 3] = 4.21f;
            cpc[3, 2, 4] = 4f;
            cpc[3, 2, 5] = 1.5f;
            cpc[3, 3, 0] = 22;
            cpc[3, 3, 1] = 3.77f;
            cpc[3, 3, 2] = 4.06f;
            cpc[3, 3, 3] = 4.36f;
            cpc[3, 3, 4] = 4.14f;
            cpc[3, 3, 5] = 1.56f;

            // Block 4 has key 32, the largest key, so it is the last block along the first index.
            cpc[4, 0, 0] = 32;
            cpc[4, 0, 1] = 25;
            cpc[4, 0, 2] = 30;
            cpc[4, 0, 3] = 35;
            cpc[4, 0, 4] = 40;
            cpc[4, 0, 5] = 43;
            cpc[4, 1, 0] = 16;
            cpc[4, 1, 1] = 3.5f;
            cpc[4, 1, 2] = 3.78f;
            cpc[4, 1, 3] = 4.05f;
            cpc[4, 1, 4] = 3.84f;
            cpc[4, 1, 5] = 1.44f;
            cpc[4, 2, 0] = 19;
            cpc[4, 2, 1] = 3.65f;
            cpc[4, 2, 2] = 3.94f;
            cpc[4, 2, 3] = 4.22f;
            cpc[4, 2, 4] = 4.01f;
            cpc[4, 2, 5] = 1.51f;
            cpc[4, 3, 0] = 22;
            cpc[4, 3, 1] = 3.78f;
            cpc[4, 3, 2] = 4.07f;
            cpc[4, 3, 3] = 4.37f;
            cpc[4, 3, 4] = 4.15f;
            cpc[4, 3, 5] = 1.56f;

            // Stores the finished array in the inherited Data property only after every cell is
            // set, so Data never holds a partly filled table.
            Data = cpc;
        }
    }
}
