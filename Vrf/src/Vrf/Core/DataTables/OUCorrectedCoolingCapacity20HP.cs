/*
 * Supplies one fixed table of numbers to the TableBase machinery, and the constructor's only work
 * is to fill the inherited Comment and Data members. Data is a three-dimensional nullable float
 * array of nine blocks, each nine rows by seven columns. Each block is laid out as a grid with a
 * key row across the top and a key column down the left. Every cell is filled, so no null appears
 * here even though the element type allows one. Nothing in this class reads the array back.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// With no access modifier the class is internal to its assembly. It declares no members of its
    /// own, so everything it offers comes from TableBase plus the values set below.
    /// </summary>
    class OUCorrectedCoolingCapacity20HP : TableBase
    {
        #region Constructors

        /// <summary>
        /// All work happens at construction. Each new instance builds its own array from the
        /// literal, so changing one instance's Data does not touch another's.
        /// </summary>
        public OUCorrectedCoolingCapacity20HP()
        {
            // The text labels the spreadsheet the figures were taken from. The constructor does
            // not read it, and it plays no part in the numbers themselves.
            Comment = "FROM FILE GHP Capacity ratio of outdoor unit(20120419).xls";

            // The first row of each block holds the block key in its first cell (50 to 130 in
            // steps of 10), followed by six column keys, 16 to 24, which are the same in every
            // block. Each of the eight rows below starts with a row key from 25 to 39 in steps of
            // 2. Within a block, rows 25 to 35 are identical and only rows 37 and 39 fall off: in
            // block 50, column 20 reads 51.2, 50.4 and 48.8. Values rise from left to right along
            // every row. Up to block 100 the figures scale with the key, so block 100, row 25
            // starts at 88.8, twice the 44.4 of block 50. Over the same blocks the column-19 cell
            // equals the key, but from block 110 on it does not (102.9).
            Data = new float?[,,]
            {
                {
                    { 50, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 44.4f, 48.5f, 50.0f, 51.2f, 52.5f, 52.8f },
                    { 27, 44.4f, 48.5f, 50.0f, 51.2f, 52.5f, 52.8f },
                    { 29, 44.4f, 48.5f, 50.0f, 51.2f, 52.5f, 52.8f },
                    { 31, 44.4f, 48.5f, 50.0f, 51.2f, 52.5f, 52.8f },
                    { 33, 44.4f, 48.5f, 50.0f, 51.2f, 52.5f, 52.8f },
                    { 35, 44.4f, 48.5f, 50.0f, 51.2f, 52.5f, 52.8f },
                    { 37, 43.8f, 47.8f, 49.3f, 50.4f, 51.7f, 51.9f },
                    { 39, 42.8f, 46.1f, 47.6f, 48.8f, 50.0f, 50.3f },
                },
                {
                    { 60, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 53.3f, 58.2f, 60.0f, 61.4f, 62.9f, 63.3f },
                    { 27, 53.3f, 58.2f, 60.0f, 61.4f, 62.9f, 63.3f },
                    { 29, 53.3f, 58.2f, 60.0f, 61.4f, 62.9f, 63.3f },
                    { 31, 53.3f, 58.2f, 60.0f, 61.4f, 62.9f, 63.3f },
                    { 33, 53.3f, 58.2f, 60.0f, 61.4f, 62.9f, 63.3f },
                    { 35, 53.3f, 58.2f, 60.0f, 61.4f, 62.9f, 63.3f },
                    { 37, 52.6f, 57.3f, 59.1f, 60.5f, 62.0f, 62.3f },
                    { 39, 51.3f, 55.3f, 57.1f, 58.5f, 59.9f, 60.3f },
                },
                {
                    { 70, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 62.2f, 67.9f, 70.0f, 71.7f, 73.4f, 73.9f },
                    { 27, 62.2f, 67.9f, 70.0f, 71.7f, 73.4f, 73.9f },
                    { 29, 62.2f, 67.9f, 70.0f, 71.7f, 73.4f, 73.9f },
                    { 31, 62.2f, 67.9f, 70.0f, 71.7f, 73.4f, 73.9f },
                    { 33, 62.2f, 67.9f, 70.0f, 71.7f, 73.4f, 73.9f },
                    { 35, 62.2f, 67.9f, 70.0f, 71.7f, 73.4f, 73.9f },
                    { 37, 61.3f, 66.9f, 69.0f, 70.6f, 72.3f, 72.7f },
                    { 39, 59.9f, 64.5f, 66.6f, 68.3f, 69.9f, 70.4f },
                },
                {
                    { 80, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 71.0f, 77.6f, 80.0f, 81.9f, 83.9f, 84.4f },
                    { 27, 71.0f, 77.6f, 80.0f, 81.9f, 83.9f, 84.4f },
                    { 29, 71.0f, 77.6f, 80.0f, 81.9f, 83.9f, 84.4f },
                    { 31, 71.0f, 77.6f, 80.0f, 81.9f, 83.9f, 84.4f },
                    { 33, 71.0f, 77.6f, 80.0f, 81.9f, 83.9f, 84.4f },
                    { 35, 71.0f, 77.6f, 80.0f, 81.9f, 83.9f, 84.4f },
                    { 37, 70.1f, 76.4f, 78.8f, 80.6f, 82.6f, 83.0f },
                    { 39, 68.4f, 73.7f, 76.2f, 78.0f, 79.9f, 80.4f },
                },
                {
                    { 90, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 79.9f, 87.3f, 90.0f, 92.2f, 94.4f, 95.0f },
                    { 27, 79.9f, 87.3f, 90.0f, 92.2f, 94.4f, 95.0f },
                    { 29, 79.9f, 87.3f, 90.0f, 92.2f, 94.4f, 95.0f },
                    { 31, 79.9f, 87.3f, 90.0f, 92.2f, 94.4f, 95.0f },
                    { 33, 79.9f, 87.3f, 90.0f, 92.2f, 94.4f, 95.0f },
                    { 35, 79.9f, 87.3f, 90.0f, 92.2f, 94.4f, 95.0f },
                    { 37, 78.8f, 86.0f, 88.7f, 90.7f, 93.0f, 93.4f },
                    { 39, 77.0f, 82.9f, 85.7f, 87.8f, 89.9f, 90.5f },
                },
                {
                    { 100, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 88.8f, 97.0f, 100.0f, 102.4f, 104.9f, 105.5f },
                    { 27, 88.8f, 97.0f, 100.0f, 102.4f, 104.9f, 105.5f },
                    { 29, 88.8f, 97.0f, 100.0f, 102.4f, 104.9f, 105.5f },
                    { 31, 88.8f, 97.0f, 100.0f, 102.4f, 104.9f, 105.5f },
                    { 33, 88.8f, 97.0f, 100.0f, 102.4f, 104.9f, 105.5f },
                    { 35, 88.8f, 97.0f, 100.0f, 102.4f, 104.9f, 105.5f },
                    { 37, 87.6f, 95.5f, 98.5f, 100.8f, 103.3f, 103.8f },
                    { 39, 85.5f, 92.1f, 95.2f, 97.5f, 99.9f, 100.5f },
                },
                {
                    { 110, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 91.4f, 99.8f, 102.9f, 105.4f, 107.9f, 108.6f },
                    { 27, 91.4f, 99.8f, 102.9f, 105.4f, 107.9f, 108.6f },
                    { 29, 91.4f, 99.8f, 102.9f, 105.4f, 107.9f, 108.6f },
                    { 31, 91.4f, 99.8f, 102.9f, 105.4f, 107.9f, 108.6f },
                    { 33, 91.4f, 99.8f, 102.9f, 105.4f, 107.9f, 108.6f },
                    { 35, 91.4f, 99.8f, 102.9f, 105.4f, 107.9f, 108.6f },
                    { 37, 90.1f, 98.3f, 101.4f, 103.7f, 106.3f, 106.8f },
                    { 39, 88.0f, 94.8f, 98.0f, 100.3f, 102.8f, 103.4f },
                },
                {
                    { 120, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 93.6f, 102.2f, 105.4f, 107.9f, 110.6f, 111.2f },
                    { 27, 93.6f, 102.2f, 105.4f, 107.9f, 110.6f, 111.2f },
                    { 29, 93.6f, 102.2f, 105.4f, 107.9f, 110.6f, 111.2f },
                    { 31, 93.6f, 102.2f, 105.4f, 107.9f, 110.6f, 111.2f },
                    { 33, 93.6f, 102.2f, 105.4f, 107.9f, 110.6f, 111.2f },
                    { 35, 93.6f, 102.2f, 105.4f, 107.9f, 110.6f, 111.2f },
                    { 37, 92.3f, 100.7f, 103.8f, 106.2f, 108.9f, 109.4f },
                    { 39, 90.1f,  97.1f, 100.3f, 102.8f, 105.3f, 105.9f },
                },
                {
                    { 130, 16.0f, 18.0f, 19.0f, 20.0f, 22.0f, 24.0f },
                    { 25, 95.9f, 104.8f, 108.0f, 110.6f, 113.3f, 113.9f },
                    { 27, 95.9f, 104.8f, 108.0f, 110.6f, 113.3f, 113.9f },
                    { 29, 95.9f, 104.8f, 108.0f, 110.6f, 113.3f, 113.9f },
                    { 31, 95.9f, 104.8f, 108.0f, 110.6f, 113.3f, 113.9f },
                    { 33, 95.9f, 104.8f, 108.0f, 110.6f, 113.3f, 113.9f },
                    { 35, 95.9f, 104.8f, 108.0f, 110.6f, 113.3f, 113.9f },
                    { 37, 94.6f, 103.1f, 106.4f, 108.9f, 111.6f, 112.1f },
                    { 39, 92.3f,  99.5f, 102.8f, 105.3f, 107.9f, 108.5f },
                },
            };
        }

        #endregion
    }
}
