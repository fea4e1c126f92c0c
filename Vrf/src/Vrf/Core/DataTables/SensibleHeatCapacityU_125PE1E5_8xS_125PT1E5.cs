/*
 * Builds a fixed 5 by 4 by 6 table of literal numbers and hands it to the TableBase base class
 * through the inherited Comment and Data members. Each of the five slabs on the first index is a 4
 * by 6 grid. In every slab, row 0 and column 0 hold the same numbers except the corner [x,0,0],
 * which rises from 23 to 32. Only the 15 inner cells differ from slab to slab.
 */
using Vrf.Core;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members of its own and only fills inherited ones, so every new instance builds and
    /// assigns its own fresh array.
    /// </summary>
    internal class SensibleHeatCapacityU_125PE1E5_8xS_125PT1E5 : TableBase
    {
        public SensibleHeatCapacityU_125PE1E5_8xS_125PT1E5()
        {
            // Comment names the document the numbers were typed from; it is plain text and has no
            // effect on the array.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Dimnesions of Data matrix:
            int x_Count = 5;
            // With x_Count these give 5 × 4 × 6 = 120 cells, and exactly 120 assignments follow.
            // Changing a count without matching assignments leaves cells null or throws
            // IndexOutOfRangeException.
            int y_Count = 4;
            int z_Count = 6;
            // A new float? array starts with every cell null, but each cell is assigned below, so
            // none stays null.
            float?[,,] m_Data = new float?[x_Count, y_Count, z_Count];
            // In row 0 of slab 0 the corner holds 23, and columns 1 to 5 hold 25, 30, 35, 40 and
            // 46, a run repeated unchanged in every slab.
            m_Data[0, 0, 0] = 23f;
            m_Data[0, 0, 1] = 25f;
            m_Data[0, 0, 2] = 30f;
            m_Data[0, 0, 3] = 35f;
            m_Data[0, 0, 4] = 40f;
            m_Data[0, 0, 5] = 46f;
            // Column 0 of rows 1, 2 and 3 holds 16, 19 and 22 in each slab, so only columns 1 to 5
            // of these rows vary between slabs.
            m_Data[0, 1, 0] = 16f;
            m_Data[0, 1, 1] = 9.4f;
            m_Data[0, 1, 2] = 9.5f;
            m_Data[0, 1, 3] = 9f;
            m_Data[0, 1, 4] = 8.9f;
            m_Data[0, 1, 5] = 7.4f;
            m_Data[0, 2, 0] = 19f;
            m_Data[0, 2, 1] = 7.2f;
            m_Data[0, 2, 2] = 7.3f;
            m_Data[0, 2, 3] = 7f;
            m_Data[0, 2, 4] = 6.7f;
            m_Data[0, 2, 5] = 5.3f;
            m_Data[0, 3, 0] = 22f;
            m_Data[0, 3, 1] = 5.1f;
            m_Data[0, 3, 2] = 5.2f;
            m_Data[0, 3, 3] = 4.9f;
            m_Data[0, 3, 4] = 4.6f;
            m_Data[0, 3, 5] = 3.3f;
            m_Data[1, 0, 0] = 25f;
            m_Data[1, 0, 1] = 25f;
            m_Data[1, 0, 2] = 30f;
            m_Data[1, 0, 3] = 35f;
            m_Data[1, 0, 4] = 40f;
            m_Data[1, 0, 5] = 46f;
            m_Data[1, 1, 0] = 16f;
            m_Data[1, 1, 1] = 11.2f;
            m_Data[1, 1, 2] = 11.1f;
            m_Data[1, 1, 3] = 10.8f;
            m_Data[1, 1, 4] = 10.5f;
            m_Data[1, 1, 5] = 8.6f;
            m_Data[1, 2, 0] = 19f;
            m_Data[1, 2, 1] = 8.9f;
            m_Data[1, 2, 2] = 8.9f;
            m_Data[1, 2, 3] = 8.5f;
            m_Data[1, 2, 4] = 8.3f;
            m_Data[1, 2, 5] = 6.8f;
            m_Data[1, 3, 0] = 22f;
            m_Data[1, 3, 1] = 6.7f;
            m_Data[1, 3, 2] = 6.7f;
            m_Data[1, 3, 3] = 6.4f;
            m_Data[1, 3, 4] = 6.1f;
            m_Data[1, 3, 5] = 4.8f;
            m_Data[2, 0, 0] = 27f;
            m_Data[2, 0, 1] = 25f;
            m_Data[2, 0, 2] = 30f;
            m_Data[2, 0, 3] = 35f;
            m_Data[2, 0, 4] = 40f;
            m_Data[2, 0, 5] = 46f;
            m_Data[2, 1, 0] = 16f;
            // Reading one cell: slab 2 (corner 27), row 1 (column-0 value 16) and column 1 (row-0
            // value 25) give [2,1,1] = 12.8.
            m_Data[2, 1, 1] = 12.8f;
            m_Data[2, 1, 2] = 12.9f;
            m_Data[2, 1, 3] = 12.6f;
            m_Data[2, 1, 4] = 12.2f;
            m_Data[2, 1, 5] = 8.9f;
            m_Data[2, 2, 0] = 19f;
            m_Data[2, 2, 1] = 10.6f;
            m_Data[2, 2, 2] = 10.7f;
            m_Data[2, 2, 3] = 10.3f;
            m_Data[2, 2, 4] = 10f;
            m_Data[2, 2, 5] = 8.5f;
            m_Data[2, 3, 0] = 22f;
            m_Data[2, 3, 1] = 8.5f;
            m_Data[2, 3, 2] = 8.4f;
            m_Data[2, 3, 3] = 8.2f;
            m_Data[2, 3, 4] = 7.8f;
            m_Data[2, 3, 5] = 6.3f;
            m_Data[3, 0, 0] = 29f;
            m_Data[3, 0, 1] = 25f;
            m_Data[3, 0, 2] = 30f;
            m_Data[3, 0, 3] = 35f;
            m_Data[3, 0, 4] = 40f;
            m_Data[3, 0, 5] = 46f;
            m_Data[3, 1, 0] = 16f;
            m_Data[3, 1, 1] = 13.8f;
            m_Data[3, 1, 2] = 13.8f;
            m_Data[3, 1, 3] = 13.3f;
            m_Data[3, 1, 4] = 12.4f;
            m_Data[3, 1, 5] = 9f;
            m_Data[3, 2, 0] = 19f;
            m_Data[3, 2, 1] = 12.3f;
            m_Data[3, 2, 2] = 12.2f;
            m_Data[3, 2, 3] = 11.8f;
            m_Data[3, 2, 4] = 11.6f;
            m_Data[3, 2, 5] = 9.7f;
            m_Data[3, 3, 0] = 22f;
            m_Data[3, 3, 1] = 10f;
            m_Data[3, 3, 2] = 10.1f;
            m_Data[3, 3, 3] = 9.8f;
            m_Data[3, 3, 4] = 9.4f;
            m_Data[3, 3, 5] = 7.9f;
            // The last slab has the largest corner, 32, and its inner cells exceed those of slab 3
            // at every position, e.g. [4,1,1] = 14 against 13.8.
            m_Data[4, 0, 0] = 32f;
            m_Data[4, 0, 1] = 25f;
            m_Data[4, 0, 2] = 30f;
            m_Data[4, 0, 3] = 35f;
            m_Data[4, 0, 4] = 40f;
            m_Data[4, 0, 5] = 46f;
            m_Data[4, 1, 0] = 16f;
            m_Data[4, 1, 1] = 14f;
            m_Data[4, 1, 2] = 14f;
            m_Data[4, 1, 3] = 13.5f;
            m_Data[4, 1, 4] = 12.6f;
            m_Data[4, 1, 5] = 9.2f;
            m_Data[4, 2, 0] = 19f;
            m_Data[4, 2, 1] = 12.4f;
            m_Data[4, 2, 2] = 12.4f;
            m_Data[4, 2, 3] = 12f;
            m_Data[4, 2, 4] = 11.7f;
            m_Data[4, 2, 5] = 9.8f;
            m_Data[4, 3, 0] = 22f;
            m_Data[4, 3, 1] = 10.2f;
            m_Data[4, 3, 2] = 10.2f;
            m_Data[4, 3, 3] = 9.9f;
            m_Data[4, 3, 4] = 9.5f;
            m_Data[4, 3, 5] = 8f;
            // m_Data is a local, so without this assignment the filled array would be lost when
            // the constructor returns.
            Data = m_Data;
        }
    }
}
