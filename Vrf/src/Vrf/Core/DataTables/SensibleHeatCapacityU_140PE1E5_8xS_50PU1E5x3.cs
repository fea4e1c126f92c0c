/*
 * Builds one fixed three-dimensional grid of numbers and hands it to TableBase as Data, with a
 * Comment naming the source document. The first index picks one of five blocks. Inside each block,
 * row 0 holds column keys in cells 1 to 5, column 0 holds row keys in rows 1 to 3, and cell [0,0]
 * holds the block's own key. An interior cell [b, r, c] therefore pairs block key [b,0,0], row key
 * [b,r,0] and column key [b,0,c].
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Holds no state of its own; all of its content is set in the constructor through the
    /// inherited Comment and Data members.
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_50PU1E5x3 : TableBase
    {
        public SensibleHeatCapacityU_140PE1E5_8xS_50PU1E5x3()
        {
            // Comment is plain text naming the source document and is set before the grid is
            // built.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The bounds give 5 × 4 × 6 = 120 cells, and every one is assigned below, so no cell
            // stays null even though the element type allows it. A new block, row or column needs
            // larger bounds first, or its assignment throws IndexOutOfRangeException.
            float?[,,] vals = new float?[5, 4, 6];

            // Block 0 has key 23. Its cells [0,0,1..5] hold the column keys 25, 30, 35, 40 and 46,
            // and every block repeats them identically, so a changed column key must be changed in
            // all five blocks.
            vals[0, 0, 0] = 23f;
            vals[0, 0, 1] = 25f;
            vals[0, 0, 2] = 30f;
            vals[0, 0, 3] = 35f;
            vals[0, 0, 4] = 40f;
            vals[0, 0, 5] = 46f;
            // Row keys sit in column 0 and are 16, 19 and 22 in every block; the trailing note
            // gives the range each row stands for, and cells 1 to 5 hold that row's values.
            vals[0, 1, 0] = 16f;  // 5 to 14
            vals[0, 1, 1] = 11.4f;
            vals[0, 1, 2] = 11.5f;
            vals[0, 1, 3] = 11.2f;
            vals[0, 1, 4] = 10.9f;
            vals[0, 1, 5] = 9.2f;
            vals[0, 2, 0] = 19f;  // 2 to 5
            vals[0, 2, 1] = 8.6f;
            vals[0, 2, 2] = 8.6f;
            vals[0, 2, 3] = 8.3f;
            vals[0, 2, 4] = 7.9f;
            vals[0, 2, 5] = 6.4f;
            vals[0, 3, 0] = 22f;  // –6 to 2
            vals[0, 3, 1] = 5.6f;
            vals[0, 3, 2] = 5.6f;
            vals[0, 3, 3] = 5.4f;
            vals[0, 3, 4] = 5.0f;
            vals[0, 3, 5] = 3.7f;

            // Block 1 shares block 0's row and column keys and differs only in its key (25) and
            // its interior values.
            vals[1, 0, 0] = 25f;
            vals[1, 0, 1] = 25f;
            vals[1, 0, 2] = 30f;
            vals[1, 0, 3] = 35f;
            vals[1, 0, 4] = 40f;
            vals[1, 0, 5] = 46f;
            vals[1, 1, 0] = 16f;  // 5 to 14
            vals[1, 1, 1] = 13.8f;
            vals[1, 1, 2] = 13.7f;
            vals[1, 1, 3] = 13.4f;
            vals[1, 1, 4] = 13.1f;
            vals[1, 1, 5] = 9.5f;
            vals[1, 2, 0] = 19f;  // 2 to 5
            vals[1, 2, 1] = 10.7f;
            vals[1, 2, 2] = 10.8f;
            vals[1, 2, 3] = 10.4f;
            vals[1, 2, 4] = 10.1f;
            vals[1, 2, 5] = 8.6f;
            vals[1, 3, 0] = 22f;  // –6 to 2
            vals[1, 3, 1] = 7.8f;
            vals[1, 3, 2] = 7.8f;
            vals[1, 3, 3] = 7.5f;
            vals[1, 3, 4] = 7.1f;
            vals[1, 3, 5] = 5.7f;

            vals[2, 0, 0] = 27f;
            vals[2, 0, 1] = 25f;
            vals[2, 0, 2] = 30f;
            vals[2, 0, 3] = 35f;
            vals[2, 0, 4] = 40f;
            vals[2, 0, 5] = 46f;
            vals[2, 1, 0] = 16f;  // 5 to 14
            vals[2, 1, 1] = 15.1f;
            vals[2, 1, 2] = 15.1f;
            // Example: 14.5 at [2,1,3] pairs block key 27 from [2,0,0], row key 16 from [2,1,0]
            // and column key 35 from [2,0,3].
            vals[2, 1, 3] = 14.5f;
            vals[2, 1, 4] = 13.5f;
            vals[2, 1, 5] = 9.9f;
            vals[2, 2, 0] = 19f;  // 2 to 5
            vals[2, 2, 1] = 13.1f;
            vals[2, 2, 2] = 13.2f;
            vals[2, 2, 3] = 12.7f;
            vals[2, 2, 4] = 12.6f;
            vals[2, 2, 5] = 10.5f;
            vals[2, 3, 0] = 22f;  // –6 to 2
            vals[2, 3, 1] = 10.1f;
            vals[2, 3, 2] = 10.1f;
            vals[2, 3, 3] = 9.8f;
            vals[2, 3, 4] = 9.5f;
            vals[2, 3, 5] = 7.8f;

            // Block keys rise from block to block (23, 25, 27, 29, 32), so the blocks are stored
            // in ascending key order.
            vals[3, 0, 0] = 29f;
            vals[3, 0, 1] = 25f;
            vals[3, 0, 2] = 30f;
            vals[3, 0, 3] = 35f;
            vals[3, 0, 4] = 40f;
            vals[3, 0, 5] = 46f;
            vals[3, 1, 0] = 16f;  // 5 to 14
            vals[3, 1, 1] = 15.3f;
            vals[3, 1, 2] = 15.3f;
            vals[3, 1, 3] = 14.7f;
            vals[3, 1, 4] = 13.7f;
            vals[3, 1, 5] = 10f;
            vals[3, 2, 0] = 19f;  // 2 to 5
            vals[3, 2, 1] = 15.4f;
            vals[3, 2, 2] = 15.4f;
            vals[3, 2, 3] = 14.9f;
            vals[3, 2, 4] = 14.6f;
            vals[3, 2, 5] = 10.7f;
            vals[3, 3, 0] = 22f;  // –6 to 2
            vals[3, 3, 1] = 12.3f;
            vals[3, 3, 2] = 12.4f;
            vals[3, 3, 3] = 11.9f;
            vals[3, 3, 4] = 11.7f;
            vals[3, 3, 5] = 10f;

            // Block 4 has the largest key, 32, and is the last block the first bound allows.
            vals[4, 0, 0] = 32f;
            vals[4, 0, 1] = 25f;
            vals[4, 0, 2] = 30f;
            vals[4, 0, 3] = 35f;
            vals[4, 0, 4] = 40f;
            vals[4, 0, 5] = 46f;
            vals[4, 1, 0] = 16f;  // 5 to 14
            vals[4, 1, 1] = 15.5f;
            vals[4, 1, 2] = 15.5f;
            vals[4, 1, 3] = 14.9f;
            vals[4, 1, 4] = 13.9f;
            vals[4, 1, 5] = 10.2f;
            vals[4, 2, 0] = 19f;  // 2 to 5
            vals[4, 2, 1] = 15.6f;
            vals[4, 2, 2] = 15.5f;
            vals[4, 2, 3] = 15.2f;
            vals[4, 2, 4] = 14.8f;
            vals[4, 2, 5] = 10.9f;
            vals[4, 3, 0] = 22f;  // –6 to 2
            vals[4, 3, 1] = 12.5f;
            vals[4, 3, 2] = 12.6f;
            vals[4, 3, 3] = 12.1f;
            vals[4, 3, 4] = 11.9f;
            vals[4, 3, 5] = 10.2f;

            // Data is assigned only after all 120 cells are filled, so the base class never gets a
            // half-built grid from this constructor.
            Data = vals;
        }
    }
}
