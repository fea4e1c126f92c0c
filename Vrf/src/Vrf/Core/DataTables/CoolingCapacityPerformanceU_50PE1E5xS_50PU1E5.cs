/*
 * Builds a fixed 5×4×6 performance grid of nullable floats from literals and passes it, along with
 * a source note, to the base class through Data and Comment. The values are identical, cell for
 * cell, to those in the U_50PE1E5xS_50PT2E5 table above. Only the class name tells the two apart,
 * so a change to the shared numbers has to be made in both classes.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformanceU_50PE1E5xS_50PU1E5 : TableBase
    {
        /// <summary>
        /// Each construction allocates its own array, so changes to one instance's Data elements do
        /// not reach another instance.
        /// </summary>
        public CoolingCapacityPerformanceU_50PE1E5xS_50PU1E5()
        {
            this.Comment = "FROM SM830211-11CE_captables.pdf";
            //U-50PE1E5×S-50PU1E5
            float?[,,] data = new float?[5, 4, 6];

            // Row 0 holds a per-block value in column 0 (23 here) followed by 25, 30, 35, 40 and
            // 46, which repeat in every block.
            data[0, 0, 0] = (float?)23.0; data[0, 0, 1] = (float?)25.0; data[0, 0, 2] = (float?)30.0; data[0, 0, 3] = (float?)35.0; data[0, 0, 4] = (float?)40.0; data[0, 0, 5] = (float?)46.0;
            // Rows 1 to 3 begin with 16, 19 and 22 and then decrease to the right, for example row
            // 3 runs 7.0, 6.5, 6.1, 5.9 and 4.6. They do not vary between blocks.
            data[0, 1, 0] = (float?)16.0; data[0, 1, 1] = (float?)5.9; data[0, 1, 2] = (float?)5.6; data[0, 1, 3] = (float?)5.2; data[0, 1, 4] = (float?)5.0; data[0, 1, 5] = (float?)3.9;
            data[0, 2, 0] = (float?)19.0; data[0, 2, 1] = (float?)6.4; data[0, 2, 2] = (float?)6.0; data[0, 2, 3] = (float?)5.6; data[0, 2, 4] = (float?)5.4; data[0, 2, 5] = (float?)4.2;
            data[0, 3, 0] = (float?)22.0; data[0, 3, 1] = (float?)7.0; data[0, 3, 2] = (float?)6.5; data[0, 3, 3] = (float?)6.1; data[0, 3, 4] = (float?)5.9; data[0, 3, 5] = (float?)4.6;

            // Only [1,0,0] = 25 separates this block from block 0.
            data[1, 0, 0] = (float?)25.0; data[1, 0, 1] = (float?)25.0; data[1, 0, 2] = (float?)30.0; data[1, 0, 3] = (float?)35.0; data[1, 0, 4] = (float?)40.0; data[1, 0, 5] = (float?)46.0;
            data[1, 1, 0] = (float?)16.0; data[1, 1, 1] = (float?)5.9; data[1, 1, 2] = (float?)5.6; data[1, 1, 3] = (float?)5.2; data[1, 1, 4] = (float?)5.0; data[1, 1, 5] = (float?)3.9;
            data[1, 2, 0] = (float?)19.0; data[1, 2, 1] = (float?)6.4; data[1, 2, 2] = (float?)6.0; data[1, 2, 3] = (float?)5.6; data[1, 2, 4] = (float?)5.4; data[1, 2, 5] = (float?)4.2;
            data[1, 3, 0] = (float?)22.0; data[1, 3, 1] = (float?)7.0; data[1, 3, 2] = (float?)6.5; data[1, 3, 3] = (float?)6.1; data[1, 3, 4] = (float?)5.9; data[1, 3, 5] = (float?)4.6;

            // Block 2 sets [2,0,0] to 27, and the rest of the block repeats block 1.
            data[2, 0, 0] = (float?)27.0; data[2, 0, 1] = (float?)25.0; data[2, 0, 2] = (float?)30.0; data[2, 0, 3] = (float?)35.0; data[2, 0, 4] = (float?)40.0; data[2, 0, 5] = (float?)46.0;
            data[2, 1, 0] = (float?)16.0; data[2, 1, 1] = (float?)5.9; data[2, 1, 2] = (float?)5.6; data[2, 1, 3] = (float?)5.2; data[2, 1, 4] = (float?)5.0; data[2, 1, 5] = (float?)3.9;
            data[2, 2, 0] = (float?)19.0; data[2, 2, 1] = (float?)6.4; data[2, 2, 2] = (float?)6.0; data[2, 2, 3] = (float?)5.6; data[2, 2, 4] = (float?)5.4; data[2, 2, 5] = (float?)4.2;
            data[2, 3, 0] = (float?)22.0; data[2, 3, 1] = (float?)7.0; data[2, 3, 2] = (float?)6.5; data[2, 3, 3] = (float?)6.1; data[2, 3, 4] = (float?)5.9; data[2, 3, 5] = (float?)4.6;

            // Block 3 sets [3,0,0] to 29, with its other cells unchanged.
            data[3, 0, 0] = (float?)29.0; data[3, 0, 1] = (float?)25.0; data[3, 0, 2] = (float?)30.0; data[3, 0, 3] = (float?)35.0; data[3, 0, 4] = (float?)40.0; data[3, 0, 5] = (float?)46.0;
            data[3, 1, 0] = (float?)16.0; data[3, 1, 1] = (float?)5.9; data[3, 1, 2] = (float?)5.6; data[3, 1, 3] = (float?)5.2; data[3, 1, 4] = (float?)5.0; data[3, 1, 5] = (float?)3.9;
            data[3, 2, 0] = (float?)19.0; data[3, 2, 1] = (float?)6.4; data[3, 2, 2] = (float?)6.0; data[3, 2, 3] = (float?)5.6; data[3, 2, 4] = (float?)5.4; data[3, 2, 5] = (float?)4.2;
            data[3, 3, 0] = (float?)22.0; data[3, 3, 1] = (float?)7.0; data[3, 3, 2] = (float?)6.5; data[3, 3, 3] = (float?)6.1; data[3, 3, 4] = (float?)5.9; data[3, 3, 5] = (float?)4.6;

            // Block 4 sets [4,0,0] to 32, a jump of 3 where the earlier blocks rose by 2.
            data[4, 0, 0] = (float?)32.0; data[4, 0, 1] = (float?)25.0; data[4, 0, 2] = (float?)30.0; data[4, 0, 3] = (float?)35.0; data[4, 0, 4] = (float?)40.0; data[4, 0, 5] = (float?)46.0;
            data[4, 1, 0] = (float?)16.0; data[4, 1, 1] = (float?)5.9; data[4, 1, 2] = (float?)5.6; data[4, 1, 3] = (float?)5.2; data[4, 1, 4] = (float?)5.0; data[4, 1, 5] = (float?)3.9;
            data[4, 2, 0] = (float?)19.0; data[4, 2, 1] = (float?)6.4; data[4, 2, 2] = (float?)6.0; data[4, 2, 3] = (float?)5.6; data[4, 2, 4] = (float?)5.4; data[4, 2, 5] = (float?)4.2;
            data[4, 3, 0] = (float?)22.0; data[4, 3, 1] = (float?)7.0; data[4, 3, 2] = (float?)6.5; data[4, 3, 3] = (float?)6.1; data[4, 3, 4] = (float?)5.9; data[4, 3, 5] = (float?)4.6;


            // Data is set last, after every cell has been filled, so the grid it exposes is
            // complete once the constructor returns.
            this.Data = data;
        }
    }
}
