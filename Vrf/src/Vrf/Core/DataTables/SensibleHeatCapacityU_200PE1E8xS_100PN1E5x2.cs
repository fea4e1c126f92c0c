/*
 * Builds a fixed lookup grid in the constructor, so an instance holds the whole table once it
 * exists. The grid is five 4-by-6 slabs. In each slab, row 0 and column 0 repeat the same
 * ascending sequences, the corner cell [i,0,0] changes from slab to slab, and the other 3-by-5
 * cells hold the figures that vary.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_200PE1E8xS_100PN1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_200PE1E8xS_100PN1E5x2()
        {
            // Comment is an inherited member. Nothing in this constructor reads it, and it is set
            // independently of Data.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // The dimensions are [slab, row, column], giving 120 cells. Every cell is assigned
            // below, so none stays null despite the float? element type. Shrinking a dimension
            // makes these writes throw IndexOutOfRangeException.
            Data = new float?[5, 4, 6];
            // Row 0 always holds 25, 30, 35, 40 and 46 in columns 1 to 5. Only the corner differs,
            // rising 23, 25, 27, 29, 32 across the slabs. Fractional literals need the f suffix
            // because double does not convert implicitly to float?.
            Data[0, 0, 0] = 23; Data[0, 0, 1] = 25; Data[0, 0, 2] = 30; Data[0, 0, 3] = 35; Data[0, 0, 4] = 40; Data[0, 0, 5] = 46;
            // In every data row, columns 1 and 2 are equal and the figures never rise toward
            // column 5, here going 9.2, 9.2, 8.9, 8.7, 7.4.
            Data[0, 1, 0] = 16; Data[0, 1, 1] = 9.2f; Data[0, 1, 2] = 9.2f; Data[0, 1, 3] = 8.9f; Data[0, 1, 4] = 8.7f; Data[0, 1, 5] = 7.4f;
            Data[0, 2, 0] = 19; Data[0, 2, 1] = 6.8f; Data[0, 2, 2] = 6.8f; Data[0, 2, 3] = 6.7f; Data[0, 2, 4] = 6.4f; Data[0, 2, 5] = 5.1f;
            Data[0, 3, 0] = 22; Data[0, 3, 1] = 4.6f; Data[0, 3, 2] = 4.6f; Data[0, 3, 3] = 4.4f; Data[0, 3, 4] = 4.1f; Data[0, 3, 5] = 3;
            // Slab 1 has corner 25 and larger figures, for example 11 at [1,1,1] against 9.2 at
            // [0,1,1].
            Data[1, 0, 0] = 25; Data[1, 0, 1] = 25; Data[1, 0, 2] = 30; Data[1, 0, 3] = 35; Data[1, 0, 4] = 40; Data[1, 0, 5] = 46;
            Data[1, 1, 0] = 16; Data[1, 1, 1] = 11; Data[1, 1, 2] = 11; Data[1, 1, 3] = 10.6f; Data[1, 1, 4] = 10.4f; Data[1, 1, 5] = 7.7f;
            Data[1, 2, 0] = 19; Data[1, 2, 1] = 8.5f; Data[1, 2, 2] = 8.5f; Data[1, 2, 3] = 8.3f; Data[1, 2, 4] = 8.1f; Data[1, 2, 5] = 6.8f;
            Data[1, 3, 0] = 22; Data[1, 3, 1] = 6.3f; Data[1, 3, 2] = 6.3f; Data[1, 3, 3] = 6; Data[1, 3, 4] = 5.7f; Data[1, 3, 5] = 4.6f;
            Data[2, 0, 0] = 27; Data[2, 0, 1] = 25; Data[2, 0, 2] = 30; Data[2, 0, 3] = 35; Data[2, 0, 4] = 40; Data[2, 0, 5] = 46;
            Data[2, 1, 0] = 16; Data[2, 1, 1] = 12.2f; Data[2, 1, 2] = 12.2f; Data[2, 1, 3] = 11.7f; Data[2, 1, 4] = 10.9f; Data[2, 1, 5] = 8;
            Data[2, 2, 0] = 19; Data[2, 2, 1] = 10.5f; Data[2, 2, 2] = 10.5f; Data[2, 2, 3] = 10.1f; Data[2, 2, 4] = 9.9f; Data[2, 2, 5] = 8.5f;
            Data[2, 3, 0] = 22; Data[2, 3, 1] = 8.1f; Data[2, 3, 2] = 8.1f; Data[2, 3, 3] = 7.8f; Data[2, 3, 4] = 7.5f; Data[2, 3, 5] = 6.2f;
            Data[3, 0, 0] = 29; Data[3, 0, 1] = 25; Data[3, 0, 2] = 30; Data[3, 0, 3] = 35; Data[3, 0, 4] = 40; Data[3, 0, 5] = 46;
            Data[3, 1, 0] = 16; Data[3, 1, 1] = 12.4f; Data[3, 1, 2] = 12.4f; Data[3, 1, 3] = 11.9f; Data[3, 1, 4] = 11; Data[3, 1, 5] = 8.1f;
            Data[3, 2, 0] = 19; Data[3, 2, 1] = 12.2f; Data[3, 2, 2] = 12.2f; Data[3, 2, 3] = 11.8f; Data[3, 2, 4] = 11.7f; Data[3, 2, 5] = 8.6f;
            Data[3, 3, 0] = 22; Data[3, 3, 1] = 9.8f; Data[3, 3, 2] = 9.8f; Data[3, 3, 3] = 9.5f; Data[3, 3, 4] = 9.2f; Data[3, 3, 5] = 7.9f;
            // Slab 4 has corner 32; index 4 is the top of the first dimension.
            Data[4, 0, 0] = 32; Data[4, 0, 1] = 25; Data[4, 0, 2] = 30; Data[4, 0, 3] = 35; Data[4, 0, 4] = 40; Data[4, 0, 5] = 46;
            Data[4, 1, 0] = 16; Data[4, 1, 1] = 12.5f; Data[4, 1, 2] = 12.5f; Data[4, 1, 3] = 12.1f; Data[4, 1, 4] = 11.2f; Data[4, 1, 5] = 8.2f;
            Data[4, 2, 0] = 19; Data[4, 2, 1] = 12.3f; Data[4, 2, 2] = 12.3f; Data[4, 2, 3] = 12; Data[4, 2, 4] = 11.9f; Data[4, 2, 5] = 8.8f;
            Data[4, 3, 0] = 22; Data[4, 3, 1] = 9.9f; Data[4, 3, 2] = 9.9f; Data[4, 3, 3] = 9.7f; Data[4, 3, 4] = 9.4f; Data[4, 3, 5] = 8;
        }
    }
}
