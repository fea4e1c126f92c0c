/*
 * Builds one fixed lookup grid in code and passes it to TableBase through Data, with a Comment
 * naming the source document. The grid is five blocks; in each block row 0 holds column headings,
 * column 0 holds row headings, and cell [0,0] holds the block's key. All work happens in the
 * constructor, so the table is complete once an instance exists.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_140PE1E5_8xS_50PT1E5x3 : TableBase
    {
        /// <summary>
        /// Comment is set first and Data last, so Data is assigned once, after every cell is
        /// filled, and never sees a partial grid.
        /// </summary>
        public CoolingPowerConsumptionU_140PE1E5_8xS_50PT1E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Shape is blocks × rows × columns: 5 blocks, 1 heading row plus 3 data rows, 1
            // heading column plus 5 data columns. All 120 cells are assigned below, so none stays
            // null despite the nullable type.
            float?[,,] result = new float?[5, 4, 6];
            // Block keys rise 23, 25, 27, 29, 32, so the last step is 3, not 2.
            result[0, 0, 0] = 23.0f;
            // This heading row (25, 30, 35, 40, 46) is repeated unchanged in every block.
            result[0, 0, 1] = 25.0f;
            result[0, 0, 2] = 30.0f;
            result[0, 0, 3] = 35.0f;
            result[0, 0, 4] = 40.0f;
            result[0, 0, 5] = 46.0f;
            // Row headings 16, 19 and 22 repeat in every block. Example lookup: key 23, row 16,
            // column 25 gives [0,1,1] = 4.87.
            result[0, 1, 0] = 16.0f;
            result[0, 1, 1] = 4.87f;
            result[0, 1, 2] = 5.23f;
            result[0, 1, 3] = 5.56f;
            result[0, 1, 4] = 5.79f;
            // In each data row values rise over columns 1 to 4 and drop at column 5 (5.79, then
            // 4.73 here), so readers can't assume values grow with the column heading.
            result[0, 1, 5] = 4.73f;
            result[0, 2, 0] = 19.0f;
            result[0, 2, 1] = 5.08f;
            result[0, 2, 2] = 5.46f;
            result[0, 2, 3] = 5.8f;
            result[0, 2, 4] = 6.04f;
            result[0, 2, 5] = 4.93f;
            result[0, 3, 0] = 22.0f;
            result[0, 3, 1] = 5.25f;
            result[0, 3, 2] = 5.64f;
            result[0, 3, 3] = 6.0f;
            result[0, 3, 4] = 6.25f;
            result[0, 3, 5] = 5.1f;
            // Block 1 keeps block 0's layout under key 25, with slightly higher data, e.g. [1,1,1]
            // = 4.95 against 4.87.
            result[1, 0, 0] = 25.0f;
            result[1, 0, 1] = 25.0f;
            result[1, 0, 2] = 30.0f;
            result[1, 0, 3] = 35.0f;
            result[1, 0, 4] = 40.0f;
            result[1, 0, 5] = 46.0f;
            result[1, 1, 0] = 16.0f;
            result[1, 1, 1] = 4.95f;
            result[1, 1, 2] = 5.32f;
            result[1, 1, 3] = 5.66f;
            result[1, 1, 4] = 5.88f;
            result[1, 1, 5] = 4.81f;
            result[1, 2, 0] = 19.0f;
            result[1, 2, 1] = 5.16f;
            result[1, 2, 2] = 5.55f;
            result[1, 2, 3] = 5.9f;
            result[1, 2, 4] = 6.14f;
            result[1, 2, 5] = 5.02f;
            result[1, 3, 0] = 22.0f;
            result[1, 3, 1] = 5.34f;
            result[1, 3, 2] = 5.74f;
            result[1, 3, 3] = 6.11f;
            result[1, 3, 4] = 6.35f;
            result[1, 3, 5] = 5.19f;
            result[2, 0, 0] = 27.0f;
            result[2, 0, 1] = 25.0f;
            result[2, 0, 2] = 30.0f;
            result[2, 0, 3] = 35.0f;
            result[2, 0, 4] = 40.0f;
            result[2, 0, 5] = 46.0f;
            result[2, 1, 0] = 16.0f;
            result[2, 1, 1] = 5.03f;
            result[2, 1, 2] = 5.41f;
            result[2, 1, 3] = 5.75f;
            result[2, 1, 4] = 5.98f;
            result[2, 1, 5] = 4.89f;
            result[2, 2, 0] = 19.0f;
            result[2, 2, 1] = 5.25f;
            result[2, 2, 2] = 5.64f;
            result[2, 2, 3] = 6.0f;
            result[2, 2, 4] = 6.24f;
            result[2, 2, 5] = 5.1f;
            result[2, 3, 0] = 22.0f;
            result[2, 3, 1] = 5.43f;
            result[2, 3, 2] = 5.83f;
            result[2, 3, 3] = 6.21f;
            result[2, 3, 4] = 6.46f;
            result[2, 3, 5] = 5.28f;
            result[3, 0, 0] = 29.0f;
            result[3, 0, 1] = 25.0f;
            result[3, 0, 2] = 30.0f;
            result[3, 0, 3] = 35.0f;
            result[3, 0, 4] = 40.0f;
            result[3, 0, 5] = 46.0f;
            result[3, 1, 0] = 16.0f;
            result[3, 1, 1] = 5.05f;
            result[3, 1, 2] = 5.42f;
            result[3, 1, 3] = 5.77f;
            result[3, 1, 4] = 6.0f;
            result[3, 1, 5] = 4.9f;
            result[3, 2, 0] = 19.0f;
            result[3, 2, 1] = 5.26f;
            result[3, 2, 2] = 5.65f;
            result[3, 2, 3] = 6.01f;
            result[3, 2, 4] = 6.26f;
            result[3, 2, 5] = 5.11f;
            result[3, 3, 0] = 22.0f;
            result[3, 3, 1] = 5.44f;
            result[3, 3, 2] = 5.85f;
            result[3, 3, 3] = 6.22f;
            result[3, 3, 4] = 6.47f;
            result[3, 3, 5] = 5.29f;
            // In the last block, key 32, only the data differ from earlier blocks.
            result[4, 0, 0] = 32.0f;
            result[4, 0, 1] = 25.0f;
            result[4, 0, 2] = 30.0f;
            result[4, 0, 3] = 35.0f;
            result[4, 0, 4] = 40.0f;
            result[4, 0, 5] = 46.0f;
            result[4, 1, 0] = 16.0f;
            result[4, 1, 1] = 5.06f;
            result[4, 1, 2] = 5.43f;
            result[4, 1, 3] = 5.78f;
            result[4, 1, 4] = 6.01f;
            result[4, 1, 5] = 4.91f;
            result[4, 2, 0] = 19.0f;
            result[4, 2, 1] = 5.28f;
            result[4, 2, 2] = 5.67f;
            result[4, 2, 3] = 6.03f;
            result[4, 2, 4] = 6.27f;
            result[4, 2, 5] = 5.13f;
            result[4, 3, 0] = 22.0f;
            result[4, 3, 1] = 5.46f;
            result[4, 3, 2] = 5.86f;
            result[4, 3, 3] = 6.24f;
            result[4, 3, 4] = 6.49f;
            result[4, 3, 5] = 5.3f;
            // Any index written outside 5×4×6 above would throw IndexOutOfRangeException when the
            // constructor runs, before this line.
            Data = result;

        }
    }
}
