/*
 * Builds the same shape of table as the PF1E5x2 class: a 5 by 4 by 6 grid of nullable floats
 * filled with literals in the constructor, then stored in the inherited Data member with a source
 * note in Comment. The values match the PF1E5x2 table entry for entry. Because each class holds
 * its own copy of the values, a change to one table does not carry over to the other, and each
 * must be edited on its own.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformanceU_71PEY1E5xS_36PK1E5x2 : TableBase
    {
        public CoolingCapacityPerformanceU_71PEY1E5xS_36PK1E5x2()
        {
            // This is the same source note as the PF table; it is text only and is not used here.
            Comment = "FROM SM830211-11CE_captables.pdf";

            // Indexed as [block, row, column]; all 120 cells receive a value below, leaving no
            // null entries.
            float?[,,] newData = new float?[5, 4, 6];

            // In row 0, only column 0 changes from block to block; columns 1 to 5 hold 25, 30, 35,
            // 40, 43 throughout.
            newData[0, 0, 0] = 23; newData[0, 0, 1] = 25; newData[0, 0, 2] = 30; newData[0, 0, 3] = 35; newData[0, 0, 4] = 40; newData[0, 0, 5] = 43;
            // Rows 1 to 3 each open with a column 0 value of 16, 19 or 22, then hold five values
            // in descending order; for example, row 3 runs 9.2, 8.8, 8.4, 7.1, 6.4.
            newData[0, 1, 0] = 16.0f; newData[0, 1, 1] = 7.9f; newData[0, 1, 2] = 7.5f; newData[0, 1, 3] = 7.2f; newData[0, 1, 4] = 6.1f; newData[0, 1, 5] = 5.5f;
            newData[0, 2, 0] = 19.0f; newData[0, 2, 1] = 8.5f; newData[0, 2, 2] = 8.1f; newData[0, 2, 3] = 7.7f; newData[0, 2, 4] = 6.5f; newData[0, 2, 5] = 5.9f;
            newData[0, 3, 0] = 22.0f; newData[0, 3, 1] = 9.2f; newData[0, 3, 2] = 8.8f; newData[0, 3, 3] = 8.4f; newData[0, 3, 4] = 7.1f; newData[0, 3, 5] = 6.4f;

            newData[1, 0, 0] = 25; newData[1, 0, 1] = 25; newData[1, 0, 2] = 30; newData[1, 0, 3] = 35; newData[1, 0, 4] = 40; newData[1, 0, 5] = 43;
            newData[1, 1, 0] = 16.0f; newData[1, 1, 1] = 7.9f; newData[1, 1, 2] = 7.5f; newData[1, 1, 3] = 7.2f; newData[1, 1, 4] = 6.1f; newData[1, 1, 5] = 5.5f;
            newData[1, 2, 0] = 19.0f; newData[1, 2, 1] = 8.5f; newData[1, 2, 2] = 8.1f; newData[1, 2, 3] = 7.7f; newData[1, 2, 4] = 6.5f; newData[1, 2, 5] = 5.9f;
            newData[1, 3, 0] = 22.0f; newData[1, 3, 1] = 9.2f; newData[1, 3, 2] = 8.8f; newData[1, 3, 3] = 8.4f; newData[1, 3, 4] = 7.1f; newData[1, 3, 5] = 6.4f;

            // Column 0 of row 0 rises by 2 per block from block 0 to block 3 (23, 25, 27, 29), so
            // block 2 has 27.
            newData[2, 0, 0] = 27; newData[2, 0, 1] = 25; newData[2, 0, 2] = 30; newData[2, 0, 3] = 35; newData[2, 0, 4] = 40; newData[2, 0, 5] = 43;
            newData[2, 1, 0] = 16.0f; newData[2, 1, 1] = 7.9f; newData[2, 1, 2] = 7.5f; newData[2, 1, 3] = 7.2f; newData[2, 1, 4] = 6.1f; newData[2, 1, 5] = 5.5f;
            newData[2, 2, 0] = 19.0f; newData[2, 2, 1] = 8.5f; newData[2, 2, 2] = 8.1f; newData[2, 2, 3] = 7.7f; newData[2, 2, 4] = 6.5f; newData[2, 2, 5] = 5.9f;
            newData[2, 3, 0] = 22.0f; newData[2, 3, 1] = 9.2f; newData[2, 3, 2] = 8.8f; newData[2, 3, 3] = 8.4f; newData[2, 3, 4] = 7.1f; newData[2, 3, 5] = 6.4f;

            newData[3, 0, 0] = 29; newData[3, 0, 1] = 25; newData[3, 0, 2] = 30; newData[3, 0, 3] = 35; newData[3, 0, 4] = 40; newData[3, 0, 5] = 43;
            newData[3, 1, 0] = 16.0f; newData[3, 1, 1] = 7.9f; newData[3, 1, 2] = 7.5f; newData[3, 1, 3] = 7.2f; newData[3, 1, 4] = 6.1f; newData[3, 1, 5] = 5.5f;
            newData[3, 2, 0] = 19.0f; newData[3, 2, 1] = 8.5f; newData[3, 2, 2] = 8.1f; newData[3, 2, 3] = 7.7f; newData[3, 2, 4] = 6.5f; newData[3, 2, 5] = 5.9f;
            newData[3, 3, 0] = 22.0f; newData[3, 3, 1] = 9.2f; newData[3, 3, 2] = 8.8f; newData[3, 3, 3] = 8.4f; newData[3, 3, 4] = 7.1f; newData[3, 3, 5] = 6.4f;

            // Block 4 breaks that step: [4, 0, 0] is 32, three above block 3, while rows 1 to 3
            // stay unchanged.
            newData[4, 0, 0] = 32; newData[4, 0, 1] = 25; newData[4, 0, 2] = 30; newData[4, 0, 3] = 35; newData[4, 0, 4] = 40; newData[4, 0, 5] = 43;
            newData[4, 1, 0] = 16.0f; newData[4, 1, 1] = 7.9f; newData[4, 1, 2] = 7.5f; newData[4, 1, 3] = 7.2f; newData[4, 1, 4] = 6.1f; newData[4, 1, 5] = 5.5f;
            newData[4, 2, 0] = 19.0f; newData[4, 2, 1] = 8.5f; newData[4, 2, 2] = 8.1f; newData[4, 2, 3] = 7.7f; newData[4, 2, 4] = 6.5f; newData[4, 2, 5] = 5.9f;
            newData[4, 3, 0] = 22.0f; newData[4, 3, 1] = 9.2f; newData[4, 3, 2] = 8.8f; newData[4, 3, 3] = 8.4f; newData[4, 3, 4] = 7.1f; newData[4, 3, 5] = 6.4f;

            // The finished array is handed over in one assignment, after the last cell is set.
            Data = newData;
        }
    }
}
