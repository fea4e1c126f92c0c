/*
 * Builds a second 5 by 4 by 6 table of literal numbers for the inherited Comment and Data members.
 * It uses the same layout and the same row-0 and column-0 values as
 * SensibleHeatCapacityU_125PE1E5_8xS_125PT1E5. It differs only in the 15 inner cells of each slab,
 * which are a little lower in the cells compared here, e.g. [0,1,1] = 9.2 against 9.4.
 */
using Vrf.Core;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Like its sibling table it adds no members, and each instance allocates its own array in the
    /// constructor.
    /// </summary>
    internal class SensibleHeatCapacityU_125PE1E5_8xS_125PT2E5 : TableBase
    {
        public SensibleHeatCapacityU_125PE1E5_8xS_125PT2E5()
        {
            // Same source text as the sibling table, so Comment alone cannot tell the two apart.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Dimnesions of Data matrix:
            int x_Count = 5;
            // The dimensions match the sibling table (120 cells), and all 120 cells are assigned.
            // A count change needs matching assignments, or cells stay null or an index throws.
            int y_Count = 4;
            int z_Count = 6;
            float?[,,] m_Data = new float?[x_Count, y_Count, z_Count];
            // Row 0 of slab 0 repeats the sibling's corner 23 and columns 25, 30, 35, 40, 46, so
            // the two tables share every row-0 value.
            m_Data[0, 0, 0] = 23f;
            m_Data[0, 0, 1] = 25f;
            m_Data[0, 0, 2] = 30f;
            m_Data[0, 0, 3] = 35f;
            m_Data[0, 0, 4] = 40f;
            m_Data[0, 0, 5] = 46f;
            // Inner values start here: [0,1,1] is 9.2, while column 0 of rows 1 to 3 keeps 16, 19
            // and 22 as in every slab.
            m_Data[0, 1, 0] = 16f;
            m_Data[0, 1, 1] = 9.2f;
            m_Data[0, 1, 2] = 9.3f;
            m_Data[0, 1, 3] = 8.9f;
            m_Data[0, 1, 4] = 8.7f;
            m_Data[0, 1, 5] = 7.2f;
            m_Data[0, 2, 0] = 19f;
            m_Data[0, 2, 1] = 7.1f;
            m_Data[0, 2, 2] = 7.1f;
            m_Data[0, 2, 3] = 6.9f;
            m_Data[0, 2, 4] = 6.6f;
            m_Data[0, 2, 5] = 5.2f;
            m_Data[0, 3, 0] = 22f;
            m_Data[0, 3, 1] = 5f;
            m_Data[0, 3, 2] = 5.1f;
            m_Data[0, 3, 3] = 4.8f;
            m_Data[0, 3, 4] = 4.5f;
            m_Data[0, 3, 5] = 3.2f;
            m_Data[1, 0, 0] = 25f;
            m_Data[1, 0, 1] = 25f;
            m_Data[1, 0, 2] = 30f;
            m_Data[1, 0, 3] = 35f;
            m_Data[1, 0, 4] = 40f;
            m_Data[1, 0, 5] = 46f;
            m_Data[1, 1, 0] = 16f;
            m_Data[1, 1, 1] = 10.9f;
            m_Data[1, 1, 2] = 10.9f;
            m_Data[1, 1, 3] = 10.6f;
            m_Data[1, 1, 4] = 10.3f;
            m_Data[1, 1, 5] = 8.4f;
            m_Data[1, 2, 0] = 19f;
            m_Data[1, 2, 1] = 8.8f;
            m_Data[1, 2, 2] = 8.7f;
            m_Data[1, 2, 3] = 8.4f;
            m_Data[1, 2, 4] = 8.1f;
            m_Data[1, 2, 5] = 6.7f;
            m_Data[1, 3, 0] = 22f;
            m_Data[1, 3, 1] = 6.5f;
            m_Data[1, 3, 2] = 6.6f;
            m_Data[1, 3, 3] = 6.3f;
            m_Data[1, 3, 4] = 6f;
            m_Data[1, 3, 5] = 4.7f;
            m_Data[2, 0, 0] = 27f;
            m_Data[2, 0, 1] = 25f;
            m_Data[2, 0, 2] = 30f;
            m_Data[2, 0, 3] = 35f;
            m_Data[2, 0, 4] = 40f;
            m_Data[2, 0, 5] = 46f;
            // Reading one cell: slab 2 (corner 27), row 1 (16) and column 1 (25) give 12.6,
            // against 12.8 at the same index in the sibling table.
            m_Data[2, 1, 0] = 16f;
            m_Data[2, 1, 1] = 12.6f;
            m_Data[2, 1, 2] = 12.7f;
            m_Data[2, 1, 3] = 12.3f;
            m_Data[2, 1, 4] = 12f;
            m_Data[2, 1, 5] = 8.7f;
            m_Data[2, 2, 0] = 19f;
            m_Data[2, 2, 1] = 10.4f;
            m_Data[2, 2, 2] = 10.5f;
            m_Data[2, 2, 3] = 10.1f;
            m_Data[2, 2, 4] = 9.8f;
            m_Data[2, 2, 5] = 8.3f;
            m_Data[2, 3, 0] = 22f;
            m_Data[2, 3, 1] = 8.3f;
            m_Data[2, 3, 2] = 8.3f;
            m_Data[2, 3, 3] = 8f;
            m_Data[2, 3, 4] = 7.7f;
            m_Data[2, 3, 5] = 6.2f;
            m_Data[3, 0, 0] = 29f;
            m_Data[3, 0, 1] = 25f;
            m_Data[3, 0, 2] = 30f;
            m_Data[3, 0, 3] = 35f;
            m_Data[3, 0, 4] = 40f;
            m_Data[3, 0, 5] = 46f;
            m_Data[3, 1, 0] = 16f;
            m_Data[3, 1, 1] = 13.5f;
            m_Data[3, 1, 2] = 13.5f;
            m_Data[3, 1, 3] = 13f;
            m_Data[3, 1, 4] = 12.2f;
            m_Data[3, 1, 5] = 8.8f;
            m_Data[3, 2, 0] = 19f;
            m_Data[3, 2, 1] = 12f;
            m_Data[3, 2, 2] = 12f;
            m_Data[3, 2, 3] = 11.6f;
            m_Data[3, 2, 4] = 11.3f;
            m_Data[3, 2, 5] = 9.5f;
            m_Data[3, 3, 0] = 22f;
            m_Data[3, 3, 1] = 9.8f;
            m_Data[3, 3, 2] = 9.9f;
            m_Data[3, 3, 3] = 9.6f;
            m_Data[3, 3, 4] = 9.2f;
            m_Data[3, 3, 5] = 7.8f;
            // The last slab's corner, 32, is the largest, and its inner cells top slab 3 at each
            // position, e.g. [4,3,5] = 7.8 against 7.8 and [4,1,1] = 13.7 against 13.5.
            m_Data[4, 0, 0] = 32f;
            m_Data[4, 0, 1] = 25f;
            m_Data[4, 0, 2] = 30f;
            m_Data[4, 0, 3] = 35f;
            m_Data[4, 0, 4] = 40f;
            m_Data[4, 0, 5] = 46f;
            m_Data[4, 1, 0] = 16f;
            m_Data[4, 1, 1] = 13.7f;
            m_Data[4, 1, 2] = 13.7f;
            m_Data[4, 1, 3] = 13.2f;
            m_Data[4, 1, 4] = 12.4f;
            m_Data[4, 1, 5] = 9f;
            m_Data[4, 2, 0] = 19f;
            m_Data[4, 2, 1] = 12.2f;
            m_Data[4, 2, 2] = 12.2f;
            m_Data[4, 2, 3] = 11.7f;
            m_Data[4, 2, 4] = 11.5f;
            m_Data[4, 2, 5] = 9.6f;
            m_Data[4, 3, 0] = 22f;
            m_Data[4, 3, 1] = 10f;
            m_Data[4, 3, 2] = 10f;
            m_Data[4, 3, 3] = 9.7f;
            m_Data[4, 3, 4] = 9.3f;
            m_Data[4, 3, 5] = 7.8f;
            // The array is only kept past the constructor through this assignment to the inherited
            // Data member.
            Data = m_Data;
        }
    }
}
