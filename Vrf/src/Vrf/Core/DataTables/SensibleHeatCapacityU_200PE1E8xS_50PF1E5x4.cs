/*
 * Builds a fixed 5 by 4 by 6 grid of nullable floats from literal values, sets Comment, and hands
 * the grid to the inherited Data property; the constructor does no calculation. Each of the five
 * blocks on the first index is laid out like a small table: cell [i,0,0] holds a per-block value
 * rising 23, 25, 27, 29, 32, cells [i,0,1..5] repeat 25, 30, 35, 40, 46, cells [i,1..3,0] repeat
 * 16, 19, 22, and the remaining three by five cells vary.
 */
using Vrf.Core.DataTables;

namespace Vrf.Core.DataTables
{
    // FROM FILE SM830211-05_captables.pdf
    class SensibleHeatCapacityU_200PE1E8xS_50PF1E5x4 : TableBase
    {
        public SensibleHeatCapacityU_200PE1E8xS_50PF1E5x4()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // All 120 cells are assigned below, so no cell is left null even though the element
            // type is nullable; changing these dimensions without changing the indices makes an
            // assignment throw IndexOutOfRangeException.
            float?[,,] d = new float?[5,4,6]; 

            // Block 0 top row: [0,0,0] is this block's own value, 23, and the five after it are
            // shared by every block.
            d[0, 0, 0] = 23f;
            d[0, 0, 1] = 25f;
            d[0, 0, 2] = 30f;
            d[0, 0, 3] = 35f;
            d[0, 0, 4] = 40f;
            d[0, 0, 5] = 46f;
            // Within a block the varying cells fall or stay level along a row; here they go from
            // 4.4 to 3.5, and down column 1 they drop 4.4, 3.4, 2.4.
            d[0, 1, 0] = 16f;
            d[0, 1, 1] = 4.4f;
            d[0, 1, 2] = 4.3f;
            d[0, 1, 3] = 4.1f;
            d[0, 1, 4] = 4f;
            d[0, 1, 5] = 3.5f;
            d[0, 2, 0] = 19f;
            d[0, 2, 1] = 3.4f;
            d[0, 2, 2] = 3.2f;
            d[0, 2, 3] = 3.1f;
            d[0, 2, 4] = 3f;
            d[0, 2, 5] = 2.5f;
            d[0, 3, 0] = 22f;
            d[0, 3, 1] = 2.4f;
            d[0, 3, 2] = 2.2f;
            d[0, 3, 3] = 2.1f;
            d[0, 3, 4] = 2f;
            d[0, 3, 5] = 1.6f;
            // Block 1 (leading value 25) raises the varying cells over block 0, for example
            // [1,1,1] is 5 against 4.4.
            d[1, 0, 0] = 25f;
            d[1, 0, 1] = 25f;
            d[1, 0, 2] = 30f;
            d[1, 0, 3] = 35f;
            d[1, 0, 4] = 40f;
            d[1, 0, 5] = 46f;
            d[1, 1, 0] = 16f;
            d[1, 1, 1] = 5f;
            d[1, 1, 2] = 4.9f;
            d[1, 1, 3] = 4.7f;
            d[1, 1, 4] = 4.6f;
            d[1, 1, 5] = 3.9f;
            d[1, 2, 0] = 19f;
            d[1, 2, 1] = 4f;
            d[1, 2, 2] = 3.9f;
            d[1, 2, 3] = 3.7f;
            d[1, 2, 4] = 3.6f;
            d[1, 2, 5] = 3.1f;
            d[1, 3, 0] = 22f;
            d[1, 3, 1] = 3f;
            d[1, 3, 2] = 2.8f;
            d[1, 3, 3] = 2.7f;
            d[1, 3, 4] = 2.6f;
            d[1, 3, 5] = 2.2f;
            d[2, 0, 0] = 27f;
            d[2, 0, 1] = 25f;
            d[2, 0, 2] = 30f;
            d[2, 0, 3] = 35f;
            d[2, 0, 4] = 40f;
            d[2, 0, 5] = 46f;
            d[2, 1, 0] = 16f;
            d[2, 1, 1] = 5.7f;
            d[2, 1, 2] = 5.6f;
            d[2, 1, 3] = 5.2f;
            d[2, 1, 4] = 5f;
            d[2, 1, 5] = 3.9f;
            d[2, 2, 0] = 19f;
            d[2, 2, 1] = 4.7f;
            d[2, 2, 2] = 4.5f;
            d[2, 2, 3] = 4.3f;
            d[2, 2, 4] = 4.2f;
            d[2, 2, 5] = 3.8f;
            d[2, 3, 0] = 22f;
            d[2, 3, 1] = 3.6f;
            d[2, 3, 2] = 3.4f;
            d[2, 3, 3] = 3.3f;
            d[2, 3, 4] = 3.2f;
            d[2, 3, 5] = 2.8f;
            // Blocks 3 and 4 carry identical varying cells; only their leading value differs, 29
            // here and 32 below.
            d[3, 0, 0] = 29f;
            d[3, 0, 1] = 25f;
            d[3, 0, 2] = 30f;
            d[3, 0, 3] = 35f;
            d[3, 0, 4] = 40f;
            d[3, 0, 5] = 46f;
            d[3, 1, 0] = 16f;
            d[3, 1, 1] = 5.9f;
            d[3, 1, 2] = 5.6f;
            d[3, 1, 3] = 5.2f;
            d[3, 1, 4] = 5f;
            d[3, 1, 5] = 3.9f;
            d[3, 2, 0] = 19f;
            d[3, 2, 1] = 5.3f;
            d[3, 2, 2] = 5.1f;
            d[3, 2, 3] = 4.9f;
            d[3, 2, 4] = 4.9f;
            d[3, 2, 5] = 4.2f;
            d[3, 3, 0] = 22f;
            d[3, 3, 1] = 4.3f;
            d[3, 3, 2] = 4.1f;
            d[3, 3, 3] = 3.9f;
            d[3, 3, 4] = 3.9f;
            d[3, 3, 5] = 3.4f;
            d[4, 0, 0] = 32f;
            d[4, 0, 1] = 25f;
            d[4, 0, 2] = 30f;
            d[4, 0, 3] = 35f;
            d[4, 0, 4] = 40f;
            d[4, 0, 5] = 46f;
            d[4, 1, 0] = 16f;
            d[4, 1, 1] = 5.9f;
            d[4, 1, 2] = 5.6f;
            d[4, 1, 3] = 5.2f;
            d[4, 1, 4] = 5f;
            d[4, 1, 5] = 3.9f;
            d[4, 2, 0] = 19f;
            d[4, 2, 1] = 5.3f;
            d[4, 2, 2] = 5.1f;
            d[4, 2, 3] = 4.9f;
            d[4, 2, 4] = 4.9f;
            d[4, 2, 5] = 4.2f;
            d[4, 3, 0] = 22f;
            d[4, 3, 1] = 4.3f;
            d[4, 3, 2] = 4.1f;
            d[4, 3, 3] = 3.9f;
            d[4, 3, 4] = 3.9f;
            d[4, 3, 5] = 3.4f;
            // The local array is filled first and assigned last, so Data is only set once every
            // cell has its value.
            Data = d;
        }
    }
}
