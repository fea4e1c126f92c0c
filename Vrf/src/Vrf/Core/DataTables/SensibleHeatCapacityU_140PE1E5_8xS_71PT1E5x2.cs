/*
 * Builds a second sensible heat capacity grid and passes it to TableBase through Data. It has
 * exactly the same shape, block keys, row headers and column headers as
 * SensibleHeatCapacityU_140PE1E5_8xS_71PN1E5x2. Each of the five blocks is labelled by its corner
 * cell [b,0,0], while row 0 and column 0 carry the labels and the 3×5 interior carries the values.
 * All 120 cells are filled, so no entry stays null. The two classes differ only in their interior
 * numbers, so code reading one can read the other with the same indices.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Sensible heat capacity data table
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_71PT1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_140PE1E5_8xS_71PT1E5x2()
        {
            // The source note is the same text as in the sibling table, and here it is only
            // stored.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Five blocks of 4 rows by 6 columns, where index 0 on the row and column axes holds
            // labels rather than values.
            float?[,,] array = new float?[5, 4, 6];
            // Block 0 key is 23, matching the sibling table.
            array[0, 0, 0] = 23;
            // Column headers 25, 30, 35, 40, 46 sit in row 0 and repeat in every block.
            array[0, 0, 1] = 25;
            array[0, 0, 2] = 30;
            array[0, 0, 3] = 35;
            array[0, 0, 4] = 40;
            array[0, 0, 5] = 46;
            // Row headers 16, 19, 22 sit in column 0; this row's values start at column 1.
            array[0, 1, 0] = 16;
            // Block 0's row-1 values are lower than in the sibling table, for example 10.3 against
            // 11 in column 1.
            array[0, 1, 1] = 10.3f;
            array[0, 1, 2] = 10.4f;
            array[0, 1, 3] = 10;
            array[0, 1, 4] = 9.7f;
            array[0, 1, 5] = 8.2f;
            array[0, 2, 0] = 19;
            array[0, 2, 1] = 8;
            array[0, 2, 2] = 8;
            array[0, 2, 3] = 7.7f;
            array[0, 2, 4] = 7.3f;
            array[0, 2, 5] = 5.8f;
            array[0, 3, 0] = 22;
            array[0, 3, 1] = 5.6f;
            array[0, 3, 2] = 5.6f;
            array[0, 3, 3] = 5.4f;
            array[0, 3, 4] = 5.0f;
            array[0, 3, 5] = 3.7f;

            array[1, 0, 0] = 25;
            array[1, 0, 1] = 25;
            array[1, 0, 2] = 30;
            array[1, 0, 3] = 35;
            array[1, 0, 4] = 40;
            array[1, 0, 5] = 46;
            array[1, 1, 0] = 16;
            array[1, 1, 1] = 12.2f;
            array[1, 1, 2] = 12.1f;
            array[1, 1, 3] = 11.8f;
            array[1, 1, 4] = 11.6f;
            array[1, 1, 5] = 9.5f;
            array[1, 2, 0] = 19;
            array[1, 2, 1] = 9.7f;
            array[1, 2, 2] = 9.8f;
            array[1, 2, 3] = 9.4f;
            array[1, 2, 4] = 9.0f;
            array[1, 2, 5] = 7.5f;
            array[1, 3, 0] = 22;
            array[1, 3, 1] = 7.4f;
            array[1, 3, 2] = 7.5f;
            array[1, 3, 3] = 7.1f;
            array[1, 3, 4] = 6.8f;
            array[1, 3, 5] = 5.3f;

            array[2, 0, 0] = 27;
            array[2, 0, 1] = 25;
            array[2, 0, 2] = 30;
            array[2, 0, 3] = 35;
            array[2, 0, 4] = 40;
            array[2, 0, 5] = 46;
            array[2, 1, 0] = 16;
            array[2, 1, 1] = 14.1f;
            array[2, 1, 2] = 14.1f;
            array[2, 1, 3] = 13.7f;
            array[2, 1, 4] = 13.4f;
            array[2, 1, 5] = 9.9f;
            array[2, 2, 0] = 19;
            array[2, 2, 1] = 11.6f;
            array[2, 2, 2] = 11.6f;
            array[2, 2, 3] = 11.2f;
            array[2, 2, 4] = 11.0f;
            array[2, 2, 5] = 9.2f;
            array[2, 3, 0] = 22;
            array[2, 3, 1] = 9.2f;
            array[2, 3, 2] = 9.3f;
            array[2, 3, 3] = 8.9f;
            array[2, 3, 4] = 8.6f;
            array[2, 3, 5] = 6.9f;

            array[3, 0, 0] = 29;
            array[3, 0, 1] = 25;
            array[3, 0, 2] = 30;
            array[3, 0, 3] = 35;
            array[3, 0, 4] = 40;
            array[3, 0, 5] = 46;
            // From here on, the row-1 values of blocks 3 and 4 equal the sibling table's exactly,
            // for example 15.3, 15.3, 14.7, 13.7, 10. Only rows 2 and 3 differ in these blocks.
            array[3, 1, 0] = 16;
            array[3, 1, 1] = 15.3f;
            array[3, 1, 2] = 15.3f;
            array[3, 1, 3] = 14.7f;
            array[3, 1, 4] = 13.7f;
            array[3, 1, 5] = 10;
            array[3, 2, 0] = 19;
            array[3, 2, 1] = 13.3f;
            array[3, 2, 2] = 13.4f;
            array[3, 2, 3] = 12.9f;
            array[3, 2, 4] = 12.6f;
            array[3, 2, 5] = 10.7f;
            array[3, 3, 0] = 22;
            array[3, 3, 1] = 11.0f;
            array[3, 3, 2] = 10.9f;
            array[3, 3, 3] = 10.6f;
            array[3, 3, 4] = 10.2f;
            // As a worked lookup, [3,3,5] = 8.5 is the value for block key 29, row header 22 and
            // column header 46, against 9.4 in the sibling table.
            array[3, 3, 5] = 8.5f;

            // This final block has key 32, the highest key present.
            array[4, 0, 0] = 32;
            array[4, 0, 1] = 25;
            array[4, 0, 2] = 30;
            array[4, 0, 3] = 35;
            array[4, 0, 4] = 40;
            array[4, 0, 5] = 46;
            array[4, 1, 0] = 16;
            array[4, 1, 1] = 15.5f;
            array[4, 1, 2] = 15.5f;
            array[4, 1, 3] = 14.9f;
            array[4, 1, 4] = 13.9f;
            array[4, 1, 5] = 10.2f;
            array[4, 2, 0] = 19;
            array[4, 2, 1] = 13.5f;
            array[4, 2, 2] = 13.6f;
            array[4, 2, 3] = 13.1f;
            array[4, 2, 4] = 12.8f;
            array[4, 2, 5] = 10.9f;
            array[4, 3, 0] = 22;
            array[4, 3, 1] = 11.2f;
            array[4, 3, 2] = 11.1f;
            array[4, 3, 3] = 10.8f;
            array[4, 3, 4] = 10.4f;
            array[4, 3, 5] = 8.6f;

            // Passes the completed grid to the base class as its Data.
            this.Data = array;
        }
    }
}
