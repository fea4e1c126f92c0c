/*
 * Fills a fixed 5 by 4 by 6 grid of nullable floats with literal values, then hands it to the Data
 * member inherited from TableBase along with a source note in Comment. The constructor does all
 * the work, so a new instance holds its whole table as soon as it exists. This class has no lookup
 * logic of its own.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformanceU_71PEY1E5xS_36PF1E5x2 : TableBase
    {
        public CoolingCapacityPerformanceU_71PEY1E5xS_36PF1E5x2()
        {
            // Comment only records where the numbers were taken from; nothing in this constructor
            // reads it.
            Comment = "FROM SM830211-11CE_captables.pdf";

            // The indexes are [block, row, column]: 5 blocks, each with 4 rows of 6 values. All
            // 120 cells are assigned below, so no element stays null even though the element type
            // allows it.
            float?[,,] newData = new float?[5, 4, 6];

            // In row 0 of each block, column 0 is the only value that changes between blocks (23,
            // 25, 27, 29, 32 in block order). Columns 1 to 5 repeat 25, 30, 35, 40, 43 in every
            // block.
            newData[0, 0, 0] = 23; newData[0, 0, 1] = 25; newData[0, 0, 2] = 30; newData[0, 0, 3] = 35; newData[0, 0, 4] = 40; newData[0, 0, 5] = 43;
            // Rows 1 to 3 start with 16, 19 and 22 in column 0, and their values fall from left to
            // right in columns 1 to 5; for example, row 1 runs 7.9, 7.5, 7.2, 6.1, 5.5. These
            // three rows are the same in all five blocks.
            newData[0, 1, 0] = 16.0f; newData[0, 1, 1] = 7.9f; newData[0, 1, 2] = 7.5f; newData[0, 1, 3] = 7.2f; newData[0, 1, 4] = 6.1f; newData[0, 1, 5] = 5.5f;
            newData[0, 2, 0] = 19.0f; newData[0, 2, 1] = 8.5f; newData[0, 2, 2] = 8.1f; newData[0, 2, 3] = 7.7f; newData[0, 2, 4] = 6.5f; newData[0, 2, 5] = 5.9f;
            newData[0, 3, 0] = 22.0f; newData[0, 3, 1] = 9.2f; newData[0, 3, 2] = 8.8f; newData[0, 3, 3] = 8.4f; newData[0, 3, 4] = 7.1f; newData[0, 3, 5] = 6.4f;

            // Block 1 differs from block 0 only at [1, 0, 0], which is 25 instead of 23.
            newData[1, 0, 0] = 25; newData[1, 0, 1] = 25; newData[1, 0, 2] = 30; newData[1, 0, 3] = 35; newData[1, 0, 4] = 40; newData[1, 0, 5] = 43;
            newData[1, 1, 0] = 16.0f; newData[1, 1, 1] = 7.9f; newData[1, 1, 2] = 7.5f; newData[1, 1, 3] = 7.2f; newData[1, 1, 4] = 6.1f; newData[1, 1, 5] = 5.5f;
            newData[1, 2, 0] = 19.0f; newData[1, 2, 1] = 8.5f; newData[1, 2, 2] = 8.1f; newData[1, 2, 3] = 7.7f; newData[1, 2, 4] = 6.5f; newData[1, 2, 5] = 5.9f;
            newData[1, 3, 0] = 22.0f; newData[1, 3, 1] = 9.2f; newData[1, 3, 2] = 8.8f; newData[1, 3, 3] = 8.4f; newData[1, 3, 4] = 7.1f; newData[1, 3, 5] = 6.4f;

            newData[2, 0, 0] = 27; newData[2, 0, 1] = 25; newData[2, 0, 2] = 30; newData[2, 0, 3] = 35; newData[2, 0, 4] = 40; newData[2, 0, 5] = 43;
            newData[2, 1, 0] = 16.0f; newData[2, 1, 1] = 7.9f; newData[2, 1, 2] = 7.5f; newData[2, 1, 3] = 7.2f; newData[2, 1, 4] = 6.1f; newData[2, 1, 5] = 5.5f;
            newData[2, 2, 0] = 19.0f; newData[2, 2, 1] = 8.5f; newData[2, 2, 2] = 8.1f; newData[2, 2, 3] = 7.7f; newData[2, 2, 4] = 6.5f; newData[2, 2, 5] = 5.9f;
            newData[2, 3, 0] = 22.0f; newData[2, 3, 1] = 9.2f; newData[2, 3, 2] = 8.8f; newData[2, 3, 3] = 8.4f; newData[2, 3, 4] = 7.1f; newData[2, 3, 5] = 6.4f;

            newData[3, 0, 0] = 29; newData[3, 0, 1] = 25; newData[3, 0, 2] = 30; newData[3, 0, 3] = 35; newData[3, 0, 4] = 40; newData[3, 0, 5] = 43;
            newData[3, 1, 0] = 16.0f; newData[3, 1, 1] = 7.9f; newData[3, 1, 2] = 7.5f; newData[3, 1, 3] = 7.2f; newData[3, 1, 4] = 6.1f; newData[3, 1, 5] = 5.5f;
            newData[3, 2, 0] = 19.0f; newData[3, 2, 1] = 8.5f; newData[3, 2, 2] = 8.1f; newData[3, 2, 3] = 7.7f; newData[3, 2, 4] = 6.5f; newData[3, 2, 5] = 5.9f;
            newData[3, 3, 0] = 22.0f; newData[3, 3, 1] = 9.2f; newData[3, 3, 2] = 8.8f; newData[3, 3, 3] = 8.4f; newData[3, 3, 4] = 7.1f; newData[3, 3, 5] = 6.4f;

            // Block 4 raises [4, 0, 0] by 3 to 32, where the earlier blocks each rose by 2.
            newData[4, 0, 0] = 32; newData[4, 0, 1] = 25; newData[4, 0, 2] = 30; newData[4, 0, 3] = 35; newData[4, 0, 4] = 40; newData[4, 0, 5] = 43;
            newData[4, 1, 0] = 16.0f; newData[4, 1, 1] = 7.9f; newData[4, 1, 2] = 7.5f; newData[4, 1, 3] = 7.2f; newData[4, 1, 4] = 6.1f; newData[4, 1, 5] = 5.5f;
            newData[4, 2, 0] = 19.0f; newData[4, 2, 1] = 8.5f; newData[4, 2, 2] = 8.1f; newData[4, 2, 3] = 7.7f; newData[4, 2, 4] = 6.5f; newData[4, 2, 5] = 5.9f;
            newData[4, 3, 0] = 22.0f; newData[4, 3, 1] = 9.2f; newData[4, 3, 2] = 8.8f; newData[4, 3, 3] = 8.4f; newData[4, 3, 4] = 7.1f; newData[4, 3, 5] = 6.4f;

            // Data is assigned only after every cell is written, so it is never set to a partly
            // filled array.
            Data = newData;
        }
    }
}
