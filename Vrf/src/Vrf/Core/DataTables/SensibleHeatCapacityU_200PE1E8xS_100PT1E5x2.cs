/*
 * Builds a fixed lookup grid in the constructor, so an instance holds the whole table once it
 * exists. The grid is five 4-by-6 slabs. Each slab's row 0 and column 0 repeat fixed sequences,
 * its corner [i,0,0] changes per slab, and the remaining 3-by-5 cells hold the varying figures.
 * The shape and all row 0 and column 0 values match the table above; only some figures differ.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_200PE1E8xS_100PT1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_200PE1E8xS_100PT1E5x2()
        {
            // Comment is an inherited string. This constructor never reads it, and it has no
            // effect on Data.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // The dimensions are [slab, row, column], 120 cells in all. Each one is assigned
            // below, so no cell stays null. Writes outside these bounds throw
            // IndexOutOfRangeException.
            Data = new float?[5, 4, 6];
            // Columns 1 to 5 of row 0 always hold 25, 30, 35, 40 and 46. The corner rises 23, 25,
            // 27, 29, 32 over slabs 0 to 4. Whole numbers convert to float? implicitly, but
            // fractions need the f suffix.
            Data[0, 0, 0] = 23; Data[0, 0, 1] = 25; Data[0, 0, 2] = 30; Data[0, 0, 3] = 35; Data[0, 0, 4] = 40; Data[0, 0, 5] = 46;
            // Rows 1 to 3 start with 16, 19 and 22. Within each data row, columns 1 and 2 match
            // and the values never rise toward column 5, for example 9, 9, 8.6, 8.5, 7.2.
            Data[0, 1, 0] = 16; Data[0, 1, 1] = 9; Data[0, 1, 2] = 9; Data[0, 1, 3] = 8.6f; Data[0, 1, 4] = 8.5f; Data[0, 1, 5] = 7.2f;
            Data[0, 2, 0] = 19; Data[0, 2, 1] = 6.6f; Data[0, 2, 2] = 6.6f; Data[0, 2, 3] = 6.6f; Data[0, 2, 4] = 6.3f; Data[0, 2, 5] = 5.1f;
            Data[0, 3, 0] = 22; Data[0, 3, 1] = 4.5f; Data[0, 3, 2] = 4.5f; Data[0, 3, 3] = 4.4f; Data[0, 3, 4] = 4; Data[0, 3, 5] = 3;
            Data[1, 0, 0] = 25; Data[1, 0, 1] = 25; Data[1, 0, 2] = 30; Data[1, 0, 3] = 35; Data[1, 0, 4] = 40; Data[1, 0, 5] = 46;
            Data[1, 1, 0] = 16; Data[1, 1, 1] = 10.7f; Data[1, 1, 2] = 10.7f; Data[1, 1, 3] = 10.4f; Data[1, 1, 4] = 10.3f; Data[1, 1, 5] = 7.7f;
            Data[1, 2, 0] = 19; Data[1, 2, 1] = 8.4f; Data[1, 2, 2] = 8.4f; Data[1, 2, 3] = 8.2f; Data[1, 2, 4] = 8; Data[1, 2, 5] = 6.6f;
            Data[1, 3, 0] = 22; Data[1, 3, 1] = 6.2f; Data[1, 3, 2] = 6.2f; Data[1, 3, 3] = 5.9f; Data[1, 3, 4] = 5.7f; Data[1, 3, 5] = 4.4f;
            Data[2, 0, 0] = 27; Data[2, 0, 1] = 25; Data[2, 0, 2] = 30; Data[2, 0, 3] = 35; Data[2, 0, 4] = 40; Data[2, 0, 5] = 46;
            Data[2, 1, 0] = 16; Data[2, 1, 1] = 12.2f; Data[2, 1, 2] = 12.2f; Data[2, 1, 3] = 11.7f; Data[2, 1, 4] = 10.9f; Data[2, 1, 5] = 8;
            Data[2, 2, 0] = 19; Data[2, 2, 1] = 10.2f; Data[2, 2, 2] = 10.2f; Data[2, 2, 3] = 9.9f; Data[2, 2, 4] = 9.7f; Data[2, 2, 5] = 8.4f;
            Data[2, 3, 0] = 22; Data[2, 3, 1] = 8; Data[2, 3, 2] = 8; Data[2, 3, 3] = 7.7f; Data[2, 3, 4] = 7.4f; Data[2, 3, 5] = 6.1f;
            Data[3, 0, 0] = 29; Data[3, 0, 1] = 25; Data[3, 0, 2] = 30; Data[3, 0, 3] = 35; Data[3, 0, 4] = 40; Data[3, 0, 5] = 46;
            Data[3, 1, 0] = 16; Data[3, 1, 1] = 12.4f; Data[3, 1, 2] = 12.4f; Data[3, 1, 3] = 11.9f; Data[3, 1, 4] = 11; Data[3, 1, 5] = 8.1f;
            Data[3, 2, 0] = 19; Data[3, 2, 1] = 11.9f; Data[3, 2, 2] = 11.9f; Data[3, 2, 3] = 11.6f; Data[3, 2, 4] = 11.4f; Data[3, 2, 5] = 8.6f;
            Data[3, 3, 0] = 22; Data[3, 3, 1] = 9.6f; Data[3, 3, 2] = 9.6f; Data[3, 3, 3] = 9.4f; Data[3, 3, 4] = 9.1f; Data[3, 3, 5] = 7.7f;
            // The final slab has corner 32; its figures reach 12.5 at [4,1,1].
            Data[4, 0, 0] = 32; Data[4, 0, 1] = 25; Data[4, 0, 2] = 30; Data[4, 0, 3] = 35; Data[4, 0, 4] = 40; Data[4, 0, 5] = 46;
            Data[4, 1, 0] = 16; Data[4, 1, 1] = 12.5f; Data[4, 1, 2] = 12.5f; Data[4, 1, 3] = 12.1f; Data[4, 1, 4] = 11.2f; Data[4, 1, 5] = 8.2f;
            Data[4, 2, 0] = 19; Data[4, 2, 1] = 12.1f; Data[4, 2, 2] = 12.1f; Data[4, 2, 3] = 11.7f; Data[4, 2, 4] = 11.6f; Data[4, 2, 5] = 8.8f;
            Data[4, 3, 0] = 22; Data[4, 3, 1] = 9.8f; Data[4, 3, 2] = 9.8f; Data[4, 3, 3] = 9.5f; Data[4, 3, 4] = 9.2f; Data[4, 3, 5] = 7.8f;
        }
    }
}
