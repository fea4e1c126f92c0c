/*
 * Builds one fixed lookup table in its constructor: it sets a source note, then fills a 5×4×6
 * array of nullable floats and assigns it to the Data member that TableBase supplies. Each of the
 * five slabs along the first index holds its own key in cell [s,0,0], five column headers in
 * [s,0,1..5], three row headers in [s,1..3,0] and a 3×5 body of readings. The constructor is the
 * class's only code, so every instance carries identical contents.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PE1E5_8xS_60PT1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_125PE1E5_8xS_60PT1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The indices are [slab, row, column]. All 120 cells are assigned below, so no entry
            // is left null even though the element type allows it. Indexing past 4, 3 or 5 throws
            // IndexOutOfRangeException.
            float?[, ,] values = new float?[5, 4, 6];
            // Row 0 of each slab is a header row. Column 0 holds the slab key (23 here), and
            // columns 1 to 5 hold the column headers 25, 30, 35, 40 and 46, which repeat unchanged
            // in all five slabs.
            values[0, 0, 0] = 23f;
            values[0, 0, 1] = 25f;
            values[0, 0, 2] = 30f;
            values[0, 0, 3] = 35f;
            values[0, 0, 4] = 40f;
            values[0, 0, 5] = 46f;
            // Rows 1 to 3 start with a row header in column 0 (16, 19 and 22, the same in every
            // slab), followed by five body values read against the column headers. For example,
            // [0,1,1] = 9.7 sits on row header 16 under column header 25.
            values[0, 1, 0] = 16f;
            values[0, 1, 1] = 9.7f;
            values[0, 1, 2] = 9.7f;
            values[0, 1, 3] = 9.4f;
            values[0, 1, 4] = 9.2f;
            values[0, 1, 5] = 7.7f;
            values[0, 2, 0] = 19f;
            values[0, 2, 1] = 7.3f;
            values[0, 2, 2] = 7.4f;
            values[0, 2, 3] = 7.1f;
            values[0, 2, 4] = 6.8f;
            values[0, 2, 5] = 5.4f;
            values[0, 3, 0] = 22f;
            values[0, 3, 1] = 5.1f;
            values[0, 3, 2] = 5f;
            values[0, 3, 3] = 4.9f;
            values[0, 3, 4] = 4.5f;
            values[0, 3, 5] = 3.3f;
            // Slab 1 differs from slab 0 only in its key (25) and its body values. Body readings
            // grow with the key: [1,1,1] = 11.6 here against 9.7 in slab 0.
            values[1, 0, 0] = 25f;
            values[1, 0, 1] = 25f;
            values[1, 0, 2] = 30f;
            values[1, 0, 3] = 35f;
            values[1, 0, 4] = 40f;
            values[1, 0, 5] = 46f;
            values[1, 1, 0] = 16f;
            values[1, 1, 1] = 11.6f;
            values[1, 1, 2] = 11.6f;
            values[1, 1, 3] = 11.2f;
            values[1, 1, 4] = 11f;
            values[1, 1, 5] = 8.6f;
            values[1, 2, 0] = 19f;
            values[1, 2, 1] = 9.1f;
            values[1, 2, 2] = 9.2f;
            values[1, 2, 3] = 8.9f;
            values[1, 2, 4] = 8.6f;
            values[1, 2, 5] = 7.1f;
            values[1, 3, 0] = 22f;
            values[1, 3, 1] = 6.8f;
            values[1, 3, 2] = 6.8f;
            values[1, 3, 3] = 6.6f;
            values[1, 3, 4] = 6.3f;
            values[1, 3, 5] = 4.9f;
            // Worked example: [2,2,3] = 10.6 is the reading in the slab keyed 27, on the row
            // headed 19, under the column headed 35.
            values[2, 0, 0] = 27f;
            values[2, 0, 1] = 25f;
            values[2, 0, 2] = 30f;
            values[2, 0, 3] = 35f;
            values[2, 0, 4] = 40f;
            values[2, 0, 5] = 46f;
            values[2, 1, 0] = 16f;
            values[2, 1, 1] = 13.4f;
            values[2, 1, 2] = 13.5f;
            values[2, 1, 3] = 13.1f;
            values[2, 1, 4] = 12.2f;
            values[2, 1, 5] = 8.9f;
            values[2, 2, 0] = 19f;
            values[2, 2, 1] = 11f;
            values[2, 2, 2] = 11f;
            values[2, 2, 3] = 10.6f;
            values[2, 2, 4] = 10.4f;
            values[2, 2, 5] = 8.8f;
            values[2, 3, 0] = 22f;
            values[2, 3, 1] = 8.7f;
            values[2, 3, 2] = 8.7f;
            values[2, 3, 3] = 8.3f;
            values[2, 3, 4] = 8.1f;
            values[2, 3, 5] = 6.5f;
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
            values[3, 2, 1] = 12.7f;
            values[3, 2, 2] = 12.8f;
            values[3, 2, 3] = 12.4f;
            values[3, 2, 4] = 12.1f;
            values[3, 2, 5] = 9.7f;
            values[3, 3, 0] = 22f;
            values[3, 3, 1] = 10.4f;
            values[3, 3, 2] = 10.4f;
            values[3, 3, 3] = 10.1f;
            values[3, 3, 4] = 9.9f;
            values[3, 3, 5] = 8.3f;
            // The last slab has the largest key, 32. The keys run 23, 25, 27, 29, 32, so their
            // spacing is uneven (steps of 2, 2, 2, then 3).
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
            values[4, 2, 1] = 12.9f;
            values[4, 2, 2] = 13f;
            values[4, 2, 3] = 12.6f;
            values[4, 2, 4] = 12.3f;
            values[4, 2, 5] = 9.8f;
            values[4, 3, 0] = 22f;
            values[4, 3, 1] = 10.5f;
            values[4, 3, 2] = 10.5f;
            values[4, 3, 3] = 10.3f;
            values[4, 3, 4] = 10f;
            values[4, 3, 5] = 8.3f;
            // Data is assigned only after every cell has been filled, so the array it receives is
            // complete.
            Data = values;
        }
    }
}
