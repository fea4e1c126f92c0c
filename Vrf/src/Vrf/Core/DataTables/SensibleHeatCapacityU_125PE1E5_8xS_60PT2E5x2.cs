/*
 * Builds a second fixed lookup table with the same 5×4×6 layout and the same headers as the
 * sibling table above. The slab keys 23 to 32 sit in [s,0,0], the column headers 25 to 46 in row
 * 0, and the row headers 16, 19 and 22 in column 0. Only the 3×5 body of each slab differs, by at
 * most a few tenths, and some cells are equal. For example, [0,1,1] is 9.9 here against 9.7 there.
 * The contents are set once in the constructor and passed to Data.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PE1E5_8xS_60PT2E5x2 : TableBase
    {
        public SensibleHeatCapacityU_125PE1E5_8xS_60PT2E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The indices are [slab, row, column], and every one of the 120 cells is written
            // below, so lookups never meet a null.
            float?[, ,] values = new float?[5, 4, 6];
            // Row 0 carries the slab key in column 0 (23 for slab 0) and the column headers 25,
            // 30, 35, 40 and 46 in columns 1 to 5.
            values[0, 0, 0] = 23f;
            values[0, 0, 1] = 25f;
            values[0, 0, 2] = 30f;
            values[0, 0, 3] = 35f;
            values[0, 0, 4] = 40f;
            values[0, 0, 5] = 46f;
            // Column 0 of rows 1 to 3 holds the row header, and the remaining five cells are body
            // readings. Within a row the readings mostly fall as the column header rises, e.g. 9.9
            // at 25 down to 7.8 at 46.
            values[0, 1, 0] = 16f;
            values[0, 1, 1] = 9.9f;
            values[0, 1, 2] = 9.9f;
            values[0, 1, 3] = 9.5f;
            values[0, 1, 4] = 9.4f;
            values[0, 1, 5] = 7.8f;
            values[0, 2, 0] = 19f;
            values[0, 2, 1] = 7.5f;
            values[0, 2, 2] = 7.5f;
            values[0, 2, 3] = 7.3f;
            values[0, 2, 4] = 6.9f;
            values[0, 2, 5] = 5.5f;
            values[0, 3, 0] = 22f;
            values[0, 3, 1] = 5.2f;
            values[0, 3, 2] = 5.1f;
            values[0, 3, 3] = 5f;
            values[0, 3, 4] = 4.6f;
            values[0, 3, 5] = 3.4f;
            values[1, 0, 0] = 25f;
            values[1, 0, 1] = 25f;
            values[1, 0, 2] = 30f;
            values[1, 0, 3] = 35f;
            values[1, 0, 4] = 40f;
            values[1, 0, 5] = 46f;
            // Slab 1, keyed 25, repeats the headers of slab 0. Its body is higher throughout, e.g.
            // [1,1,1] = 11.8 against 9.9.
            values[1, 1, 0] = 16f;
            values[1, 1, 1] = 11.8f;
            values[1, 1, 2] = 11.8f;
            values[1, 1, 3] = 11.4f;
            values[1, 1, 4] = 11.2f;
            values[1, 1, 5] = 8.6f;
            values[1, 2, 0] = 19f;
            values[1, 2, 1] = 9.3f;
            values[1, 2, 2] = 9.4f;
            values[1, 2, 3] = 9f;
            values[1, 2, 4] = 8.7f;
            values[1, 2, 5] = 7.3f;
            values[1, 3, 0] = 22f;
            values[1, 3, 1] = 6.9f;
            values[1, 3, 2] = 7f;
            values[1, 3, 3] = 6.7f;
            values[1, 3, 4] = 6.4f;
            values[1, 3, 5] = 5f;
            values[2, 0, 0] = 27f;
            values[2, 0, 1] = 25f;
            values[2, 0, 2] = 30f;
            values[2, 0, 3] = 35f;
            values[2, 0, 4] = 40f;
            values[2, 0, 5] = 46f;
            values[2, 1, 0] = 16f;
            values[2, 1, 1] = 13.6f;
            values[2, 1, 2] = 13.6f;
            values[2, 1, 3] = 13.1f;
            values[2, 1, 4] = 12.2f;
            values[2, 1, 5] = 8.9f;
            // Worked example: [2,2,5] = 9 is the reading in the slab keyed 27, on the row headed
            // 19, under the column headed 46. The same cell holds 8.8 in the sibling table.
            values[2, 2, 0] = 19f;
            values[2, 2, 1] = 11.2f;
            values[2, 2, 2] = 11.2f;
            values[2, 2, 3] = 10.8f;
            values[2, 2, 4] = 10.5f;
            values[2, 2, 5] = 9f;
            values[2, 3, 0] = 22f;
            values[2, 3, 1] = 8.9f;
            values[2, 3, 2] = 8.8f;
            values[2, 3, 3] = 8.4f;
            values[2, 3, 4] = 8.2f;
            values[2, 3, 5] = 6.6f;
            // Row 1 of slab 3 is identical to the same row in the sibling table (13.8, 13.8, 13.3,
            // 12.4, 9). The other two body rows are not.
            values[3, 0, 0] = 29f;
            values[3, 0, 1] = 25f;
            values[3, 0, 2] = 30f;
            values[3, 0, 3] = 35f;
            values[3, 0, 4] = 40f;
            values[3, 0, 5] = 46f;
            values[3, 1, 0] = 16f;
            values[3, 1, 1] = 13.8f;
            values[3, 1, 2] = 13.8f;
            values[3, 1, 3] = 13.3f;
            values[3, 1, 4] = 12.4f;
            values[3, 1, 5] = 9f;
            values[3, 2, 0] = 19f;
            values[3, 2, 1] = 13f;
            values[3, 2, 2] = 13.1f;
            values[3, 2, 3] = 12.6f;
            values[3, 2, 4] = 12.4f;
            values[3, 2, 5] = 9.7f;
            values[3, 3, 0] = 22f;
            values[3, 3, 1] = 10.6f;
            values[3, 3, 2] = 10.5f;
            values[3, 3, 3] = 10.3f;
            values[3, 3, 4] = 10.1f;
            values[3, 3, 5] = 8.4f;
            // Slab 4 has the largest key, 32. The step from the previous key is 3 rather than the
            // 2 between earlier slabs.
            values[4, 0, 0] = 32f;
            values[4, 0, 1] = 25f;
            values[4, 0, 2] = 30f;
            values[4, 0, 3] = 35f;
            values[4, 0, 4] = 40f;
            values[4, 0, 5] = 46f;
            values[4, 1, 0] = 16f;
            values[4, 1, 1] = 14f;
            values[4, 1, 2] = 14f;
            values[4, 1, 3] = 13.5f;
            values[4, 1, 4] = 12.6f;
            values[4, 1, 5] = 9.2f;
            values[4, 2, 0] = 19f;
            values[4, 2, 1] = 13.1f;
            values[4, 2, 2] = 13.2f;
            values[4, 2, 3] = 12.8f;
            values[4, 2, 4] = 12.6f;
            values[4, 2, 5] = 9.8f;
            values[4, 3, 0] = 22f;
            values[4, 3, 1] = 10.7f;
            values[4, 3, 2] = 10.7f;
            values[4, 3, 3] = 10.4f;
            values[4, 3, 4] = 10.2f;
            values[4, 3, 5] = 8.5f;
            // Data is assigned last, once every cell holds its final value.
            Data = values;
        }
    }
}
