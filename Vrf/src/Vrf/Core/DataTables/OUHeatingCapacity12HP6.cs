/*
 * Fills one fixed three-dimensional grid of nullable floats in the constructor and hands it to the
 * TableBase base through Data, after naming its source sheet in Comment. The grid is eleven slabs,
 * each of fourteen rows by eight columns. In every slab, row 0 holds the column headers and column
 * 0 holds the row headers. The corner cell [i, 0, 0] holds a per-slab key that rises by 10 from 30
 * to 130. The remaining 7 × 13 cells of each slab hold capacities in kW. Nothing here computes or
 * reads the values; the type's only behaviour is building the grid once per instance.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// No access modifier is given, so as a top-level class this type is internal to its assembly.
    /// It declares no fields or methods of its own and relies wholly on the Comment and Data
    /// members inherited from TableBase. All of its content is produced by the constructor below.
    /// </summary>
    class OUHeatingCapacity12HP6 : TableBase
    {
        /// <summary>
        /// Runs every assignment afresh for each new instance, so two instances get separate arrays
        /// with equal contents rather than one shared grid. The work is about 1232 element stores,
        /// one per cell. None of the stores can throw as long as the indices stay inside the bounds
        /// declared a few lines down.
        /// </summary>
        public OUHeatingCapacity12HP6()
        {
            // Stores the name of the sheet the numbers were copied from, which is the only string
            // this class sets. Keep it in step with the figures: if a value below is changed to
            // match another sheet, this name no longer describes the data.
            Comment = "TD831151-01_captable2way6_stand_and_highCOP.pdf";
            // The three bounds are slabs, then rows, then columns. 14 is one header row plus 13
            // data rows, and 8 is one header column plus 7 data columns. Adding a row header or a
            // capacity column means raising 14 or 8 here, or the first out-of-range store throws
            // IndexOutOfRangeException at run time. Every slab assigns all 14 × 8 cells, so after
            // the constructor no element of this float? array is left null, even though the type
            // would allow it.
            float?[, ,] raw = new float?[11, 14, 8];
            //               Ta     Tai    capacity(kw)
            raw[0, 0, 0] = 30;
            // Row 0 of each slab is the column header row, in cells 1 to 7. The header values are
            // 15, 17, 19, 20, 21, 23 and 25, so the steps are uneven: 2, 2, 1, 1, 2, 2. Every slab
            // repeats exactly this header row. Changing one header means changing it in all eleven
            // slabs, or the slabs stop sharing a common column axis.
            raw[0, 0, 1] = 15;
            raw[0, 0, 2] = 17;
            raw[0, 0, 3] = 19;
            raw[0, 0, 4] = 20;
            raw[0, 0, 5] = 21;
            raw[0, 0, 6] = 23;
            raw[0, 0, 7] = 25;

            // Each data row starts with its row header in column 0, followed by seven capacities
            // aligned with the column headers above. As a worked lookup, raw[0, 1, 3] = 11.7 is
            // the value in slab key 30, at row header -25 and column header 19.
            raw[0, 1, 0] = -25;
            raw[0, 1, 1] = 13.3f;
            raw[0, 1, 2] = 12.5f;
            raw[0, 1, 3] = 11.7f;
            raw[0, 1, 4] = 11.3f;
            raw[0, 1, 5] = 10.8f;
            raw[0, 1, 6] = 10;
            raw[0, 1, 7] = 9.2f;

            raw[0, 2, 0] = -20;
            raw[0, 2, 1] = 13.3f;
            raw[0, 2, 2] = 12.5f;
            raw[0, 2, 3] = 11.7f;
            raw[0, 2, 4] = 11.3f;
            raw[0, 2, 5] = 10.8f;
            raw[0, 2, 6] = 10;
            raw[0, 2, 7] = 9.2f;

            raw[0, 3, 0] = -15;
            raw[0, 3, 1] = 13.3f;
            raw[0, 3, 2] = 12.5f;
            raw[0, 3, 3] = 11.7f;
            raw[0, 3, 4] = 11.3f;
            raw[0, 3, 5] = 10.8f;
            raw[0, 3, 6] = 10;
            raw[0, 3, 7] = 9.2f;

            raw[0, 4, 0] = -10;
            raw[0, 4, 1] = 13.3f;
            raw[0, 4, 2] = 12.5f;
            raw[0, 4, 3] = 11.7f;
            raw[0, 4, 4] = 11.3f;
            raw[0, 4, 5] = 10.8f;
            raw[0, 4, 6] = 10;
            raw[0, 4, 7] = 9.2f;

            raw[0, 5, 0] = -5;
            raw[0, 5, 1] = 13.3f;
            raw[0, 5, 2] = 12.5f;
            raw[0, 5, 3] = 11.7f;
            raw[0, 5, 4] = 11.3f;
            raw[0, 5, 5] = 10.8f;
            raw[0, 5, 6] = 10;
            raw[0, 5, 7] = 9.2f;

            // The row headers run -25, -20, -15, -10, -5, -2.5, 0, 2, 5, 6, 7.5, 10, 15, with
            // steps of 5, 2.5, 2, 3, 1, 1.5 and 5. Because the spacing is uneven, a row's position
            // in the array is not a linear function of its header. Use the header value stored in
            // column 0 rather than deriving it from the index.
            raw[0, 6, 0] = -2.5f;
            raw[0, 6, 1] = 13.3f;
            raw[0, 6, 2] = 12.5f;
            raw[0, 6, 3] = 11.7f;
            raw[0, 6, 4] = 11.3f;
            raw[0, 6, 5] = 10.8f;
            raw[0, 6, 6] = 10;
            raw[0, 6, 7] = 9.2f;

            raw[0, 7, 0] = 0;
            raw[0, 7, 1] = 13.3f;
            raw[0, 7, 2] = 12.5f;
            raw[0, 7, 3] = 11.7f;
            raw[0, 7, 4] = 11.3f;
            raw[0, 7, 5] = 10.8f;
            raw[0, 7, 6] = 10;
            raw[0, 7, 7] = 9.2f;

            raw[0, 8, 0] = 2;
            raw[0, 8, 1] = 13.3f;
            raw[0, 8, 2] = 12.5f;
            raw[0, 8, 3] = 11.7f;
            raw[0, 8, 4] = 11.3f;
            raw[0, 8, 5] = 10.8f;
            raw[0, 8, 6] = 10;
            raw[0, 8, 7] = 9.2f;

            raw[0, 9, 0] = 5;
            raw[0, 9, 1] = 13.3f;
            raw[0, 9, 2] = 12.5f;
            raw[0, 9, 3] = 11.7f;
            raw[0, 9, 4] = 11.3f;
            raw[0, 9, 5] = 10.8f;
            raw[0, 9, 6] = 10;
            raw[0, 9, 7] = 9.2f;

            raw[0, 10, 0] = 6;
            raw[0, 10, 1] = 13.3f;
            raw[0, 10, 2] = 12.5f;
            raw[0, 10, 3] = 11.7f;
            raw[0, 10, 4] = 11.3f;
            raw[0, 10, 5] = 10.8f;
            raw[0, 10, 6] = 10;
            raw[0, 10, 7] = 9.2f;

            raw[0, 11, 0] = 7.5f;
            raw[0, 11, 1] = 13.3f;
            raw[0, 11, 2] = 12.5f;
            raw[0, 11, 3] = 11.7f;
            raw[0, 11, 4] = 11.3f;
            raw[0, 11, 5] = 10.8f;
            raw[0, 11, 6] = 10;
            raw[0, 11, 7] = 9.2f;

            raw[0, 12, 0] = 10;
            raw[0, 12, 1] = 13.3f;
            raw[0, 12, 2] = 12.5f;
            raw[0, 12, 3] = 11.7f;
            raw[0, 12, 4] = 11.3f;
            raw[0, 12, 5] = 10.8f;
            raw[0, 12, 6] = 10;
            raw[0, 12, 7] = 9.2f;

            // In slab 0 all thirteen data rows are identical, so the capacity changes only across
            // the columns. It falls from 13.3 at column header 15 to 9.2 at column header 25 and
            // never rises from left to right.
            raw[0, 13, 0] = 15;
            raw[0, 13, 1] = 13.3f;
            raw[0, 13, 2] = 12.5f;
            raw[0, 13, 3] = 11.7f;
            raw[0, 13, 4] = 11.3f;
            raw[0, 13, 5] = 10.8f;
            raw[0, 13, 6] = 10;
            raw[0, 13, 7] = 9.2f;

            //               Ta     Tai    capacity(kw)
            raw[1, 0, 0] = 40;
            // The second slab's key is 40, ten more than slab 0. The same step of 10 holds for
            // every following slab through 130. The slab index therefore maps to the key as 30 +
            // 10 × i, for example index 7 gives 100.
            raw[1, 0, 1] = 15;
            raw[1, 0, 2] = 17;
            raw[1, 0, 3] = 19;
            raw[1, 0, 4] = 20;
            raw[1, 0, 5] = 21;
            raw[1, 0, 6] = 23;
            raw[1, 0, 7] = 25;

            raw[1, 1, 0] = -25;
            // As in slab 0, every data row of this slab carries one and the same seven values. The
            // row header has no effect on the figures here.
            raw[1, 1, 1] = 17.8f;
            raw[1, 1, 2] = 16.7f;
            raw[1, 1, 3] = 15.6f;
            raw[1, 1, 4] = 15;
            raw[1, 1, 5] = 14.4f;
            raw[1, 1, 6] = 13.3f;
            raw[1, 1, 7] = 12.2f;

            raw[1, 2, 0] = -20;
            raw[1, 2, 1] = 17.8f;
            raw[1, 2, 2] = 16.7f;
            raw[1, 2, 3] = 15.6f;
            raw[1, 2, 4] = 15;
            raw[1, 2, 5] = 14.4f;
            raw[1, 2, 6] = 13.3f;
            raw[1, 2, 7] = 12.2f;

            raw[1, 3, 0] = -15;
            raw[1, 3, 1] = 17.8f;
            raw[1, 3, 2] = 16.7f;
            raw[1, 3, 3] = 15.6f;
            raw[1, 3, 4] = 15;
            raw[1, 3, 5] = 14.4f;
            raw[1, 3, 6] = 13.3f;
            raw[1, 3, 7] = 12.2f;

            raw[1, 4, 0] = -10;
            raw[1, 4, 1] = 17.8f;
            raw[1, 4, 2] = 16.7f;
            raw[1, 4, 3] = 15.6f;
            raw[1, 4, 4] = 15;
            raw[1, 4, 5] = 14.4f;
            raw[1, 4, 6] = 13.3f;
            raw[1, 4, 7] = 12.2f;

            raw[1, 5, 0] = -5;
            raw[1, 5, 1] = 17.8f;
            raw[1, 5, 2] = 16.7f;
            raw[1, 5, 3] = 15.6f;
            raw[1, 5, 4] = 15;
            raw[1, 5, 5] = 14.4f;
            raw[1, 5, 6] = 13.3f;
            raw[1, 5, 7] = 12.2f;

            raw[1, 6, 0] = -2.5f;
            raw[1, 6, 1] = 17.8f;
            raw[1, 6, 2] = 16.7f;
            raw[1, 6, 3] = 15.6f;
            raw[1, 6, 4] = 15;
            raw[1, 6, 5] = 14.4f;
            raw[1, 6, 6] = 13.3f;
            raw[1, 6, 7] = 12.2f;

            raw[1, 7, 0] = 0;
            raw[1, 7, 1] = 17.8f;
            raw[1, 7, 2] = 16.7f;
            raw[1, 7, 3] = 15.6f;
            raw[1, 7, 4] = 15;
            raw[1, 7, 5] = 14.4f;
            raw[1, 7, 6] = 13.3f;
            raw[1, 7, 7] = 12.2f;

            raw[1, 8, 0] = 2;
            raw[1, 8, 1] = 17.8f;
            raw[1, 8, 2] = 16.7f;
            raw[1, 8, 3] = 15.6f;
            raw[1, 8, 4] = 15;
            raw[1, 8, 5] = 14.4f;
            raw[1, 8, 6] = 13.3f;
            raw[1, 8, 7] = 12.2f;

            raw[1, 9, 0] = 5;
            raw[1, 9, 1] = 17.8f;
            raw[1, 9, 2] = 16.7f;
            raw[1, 9, 3] = 15.6f;
            raw[1, 9, 4] = 15;
            raw[1, 9, 5] = 14.4f;
            raw[1, 9, 6] = 13.3f;
            raw[1, 9, 7] = 12.2f;

            raw[1, 10, 0] = 6;
            raw[1, 10, 1] = 17.8f;
            raw[1, 10, 2] = 16.7f;
            raw[1, 10, 3] = 15.6f;
            raw[1, 10, 4] = 15;
            raw[1, 10, 5] = 14.4f;
            raw[1, 10, 6] = 13.3f;
            raw[1, 10, 7] = 12.2f;

            raw[1, 11, 0] = 7.5f;
            raw[1, 11, 1] = 17.8f;
            raw[1, 11, 2] = 16.7f;
            raw[1, 11, 3] = 15.6f;
            raw[1, 11, 4] = 15;
            raw[1, 11, 5] = 14.4f;
            raw[1, 11, 6] = 13.3f;
            raw[1, 11, 7] = 12.2f;

            raw[1, 12, 0] = 10;
            raw[1, 12, 1] = 17.8f;
            raw[1, 12, 2] = 16.7f;
            raw[1, 12, 3] = 15.6f;
            raw[1, 12, 4] = 15;
            raw[1, 12, 5] = 14.4f;
            raw[1, 12, 6] = 13.3f;
            raw[1, 12, 7] = 12.2f;

            raw[1, 13, 0] = 15;
            raw[1, 13, 1] = 17.8f;
            raw[1, 13, 2] = 16.7f;
            raw[1, 13, 3] = 15.6f;
            raw[1, 13, 4] = 15;
            raw[1, 13, 5] = 14.4f;
            raw[1, 13, 6] = 13.3f;
            raw[1, 13, 7] = 12.2f;

            //               Ta     Tai    capacity(kw)
            raw[2, 0, 0] = 50;
            // Slab key 50 also has identical data rows, running 22.2, 20.8, 19.4, 18.8, 18.1,
            // 16.7, 15.3. In the first four slabs the first column tracks the key at about 0.444
            // of it: 30 gives 13.3, 40 gives 17.8, 50 gives 22.2 and 60 gives 26.7. That makes a
            // mistyped digit easy to spot.
            raw[2, 0, 1] = 15;
            raw[2, 0, 2] = 17;
            raw[2, 0, 3] = 19;
            raw[2, 0, 4] = 20;
            raw[2, 0, 5] = 21;
            raw[2, 0, 6] = 23;
            raw[2, 0, 7] = 25;

            raw[2, 1, 0] = -25;
            raw[2, 1, 1] = 22.2f;
            raw[2, 1, 2] = 20.8f;
            raw[2, 1, 3] = 19.4f;
            raw[2, 1, 4] = 18.8f;
            raw[2, 1, 5] = 18.1f;
            raw[2, 1, 6] = 16.7f;
            raw[2, 1, 7] = 15.3f;

            raw[2, 2, 0] = -20;
            raw[2, 2, 1] = 22.2f;
            raw[2, 2, 2] = 20.8f;
            raw[2, 2, 3] = 19.4f;
            raw[2, 2, 4] = 18.8f;
            raw[2, 2, 5] = 18.1f;
            raw[2, 2, 6] = 16.7f;
            raw[2, 2, 7] = 15.3f;

            raw[2, 3, 0] = -15;
            raw[2, 3, 1] = 22.2f;
            raw[2, 3, 2] = 20.8f;
            raw[2, 3, 3] = 19.4f;
            raw[2, 3, 4] = 18.8f;
            raw[2, 3, 5] = 18.1f;
            raw[2, 3, 6] = 16.7f;
            raw[2, 3, 7] = 15.3f;

            raw[2, 4, 0] = -10;
            raw[2, 4, 1] = 22.2f;
            raw[2, 4, 2] = 20.8f;
            raw[2, 4, 3] = 19.4f;
            raw[2, 4, 4] = 18.8f;
            raw[2, 4, 5] = 18.1f;
            raw[2, 4, 6] = 16.7f;
            raw[2, 4, 7] = 15.3f;

            raw[2, 5, 0] = -5;
            raw[2, 5, 1] = 22.2f;
            raw[2, 5, 2] = 20.8f;
            raw[2, 5, 3] = 19.4f;
            raw[2, 5, 4] = 18.8f;
            raw[2, 5, 5] = 18.1f;
            raw[2, 5, 6] = 16.7f;
            raw[2, 5, 7] = 15.3f;

            raw[2, 6, 0] = -2.5f;
            raw[2, 6, 1] = 22.2f;
            raw[2, 6, 2] = 20.8f;
            raw[2, 6, 3] = 19.4f;
            raw[2, 6, 4] = 18.8f;
            raw[2, 6, 5] = 18.1f;
            raw[2, 6, 6] = 16.7f;
            raw[2, 6, 7] = 15.3f;

            raw[2, 7, 0] = 0;
            raw[2, 7, 1] = 22.2f;
            raw[2, 7, 2] = 20.8f;
            raw[2, 7, 3] = 19.4f;
            raw[2, 7, 4] = 18.8f;
            raw[2, 7, 5] = 18.1f;
            raw[2, 7, 6] = 16.7f;
            raw[2, 7, 7] = 15.3f;

            raw[2, 8, 0] = 2;
            raw[2, 8, 1] = 22.2f;
            raw[2, 8, 2] = 20.8f;
            raw[2, 8, 3] = 19.4f;
            raw[2, 8, 4] = 18.8f;
            raw[2, 8, 5] = 18.1f;
            raw[2, 8, 6] = 16.7f;
            raw[2, 8, 7] = 15.3f;

            raw[2, 9, 0] = 5;
            raw[2, 9, 1] = 22.2f;
            raw[2, 9, 2] = 20.8f;
            raw[2, 9, 3] = 19.4f;
            raw[2, 9, 4] = 18.8f;
            raw[2, 9, 5] = 18.1f;
            raw[2, 9, 6] = 16.7f;
            raw[2, 9, 7] = 15.3f;

            raw[2, 10, 0] = 6;
            raw[2, 10, 1] = 22.2f;
            raw[2, 10, 2] = 20.8f;
            raw[2, 10, 3] = 19.4f;
            raw[2, 10, 4] = 18.8f;
            raw[2, 10, 5] = 18.1f;
            raw[2, 10, 6] = 16.7f;
            raw[2, 10, 7] = 15.3f;

            raw[2, 11, 0] = 7.5f;
            raw[2, 11, 1] = 22.2f;
            raw[2, 11, 2] = 20.8f;
            raw[2, 11, 3] = 19.4f;
            raw[2, 11, 4] = 18.8f;
            raw[2, 11, 5] = 18.1f;
            raw[2, 11, 6] = 16.7f;
            raw[2, 11, 7] = 15.3f;

            raw[2, 12, 0] = 10;
            raw[2, 12, 1] = 22.2f;
            raw[2, 12, 2] = 20.8f;
            raw[2, 12, 3] = 19.4f;
            raw[2, 12, 4] = 18.8f;
            raw[2, 12, 5] = 18.1f;
            raw[2, 12, 6] = 16.7f;
            raw[2, 12, 7] = 15.3f;

            raw[2, 13, 0] = 15;
            raw[2, 13, 1] = 22.2f;
            raw[2, 13, 2] = 20.8f;
            raw[2, 13, 3] = 19.4f;
            raw[2, 13, 4] = 18.8f;
            raw[2, 13, 5] = 18.1f;
            raw[2, 13, 6] = 16.7f;
            raw[2, 13, 7] = 15.3f;

            //               Ta     Tai    capacity(kw)
            raw[3, 0, 0] = 60;
            raw[3, 0, 1] = 15;
            raw[3, 0, 2] = 17;
            raw[3, 0, 3] = 19;
            raw[3, 0, 4] = 20;
            raw[3, 0, 5] = 21;
            raw[3, 0, 6] = 23;
            raw[3, 0, 7] = 25;

            raw[3, 1, 0] = -25;
            // Values such as 25f and 20f carry the f suffix only for uniformity. An integer
            // literal like 25 converts implicitly to float? as well. A decimal literal without the
            // suffix, such as 26.7, would be a double, which has no implicit conversion to float?,
            // and the line would not compile.
            raw[3, 1, 1] = 26.7f;
            raw[3, 1, 2] = 25f;
            raw[3, 1, 3] = 23.3f;
            raw[3, 1, 4] = 22.5f;
            raw[3, 1, 5] = 21.7f;
            raw[3, 1, 6] = 20f;
            raw[3, 1, 7] = 18.3f;

            raw[3, 2, 0] = -20;
            // Slab key 60 is the last slab whose thirteen data rows are all the same. From the
            // next slab on, the rows for the lowest row headers begin to differ from the rest.
            raw[3, 2, 1] = 26.7f;
            raw[3, 2, 2] = 25f;
            raw[3, 2, 3] = 23.3f;
            raw[3, 2, 4] = 22.5f;
            raw[3, 2, 5] = 21.7f;
            raw[3, 2, 6] = 20f;
            raw[3, 2, 7] = 18.3f;

            raw[3, 3, 0] = -15;
            raw[3, 3, 1] = 26.7f;
            raw[3, 3, 2] = 25f;
            raw[3, 3, 3] = 23.3f;
            raw[3, 3, 4] = 22.5f;
            raw[3, 3, 5] = 21.7f;
            raw[3, 3, 6] = 20f;
            raw[3, 3, 7] = 18.3f;

            raw[3, 4, 0] = -10;
            raw[3, 4, 1] = 26.7f;
            raw[3, 4, 2] = 25f;
            raw[3, 4, 3] = 23.3f;
            raw[3, 4, 4] = 22.5f;
            raw[3, 4, 5] = 21.7f;
            raw[3, 4, 6] = 20f;
            raw[3, 4, 7] = 18.3f;

            raw[3, 5, 0] = -5;
            raw[3, 5, 1] = 26.7f;
            raw[3, 5, 2] = 25f;
            raw[3, 5, 3] = 23.3f;
            raw[3, 5, 4] = 22.5f;
            raw[3, 5, 5] = 21.7f;
            raw[3, 5, 6] = 20f;
            raw[3, 5, 7] = 18.3f;

            raw[3, 6, 0] = -2.5f;
            raw[3, 6, 1] = 26.7f;
            raw[3, 6, 2] = 25f;
            raw[3, 6, 3] = 23.3f;
            raw[3, 6, 4] = 22.5f;
            raw[3, 6, 5] = 21.7f;
            raw[3, 6, 6] = 20f;
            raw[3, 6, 7] = 18.3f;

            raw[3, 7, 0] = 0;
            raw[3, 7, 1] = 26.7f;
            raw[3, 7, 2] = 25f;
            raw[3, 7, 3] = 23.3f;
            raw[3, 7, 4] = 22.5f;
            raw[3, 7, 5] = 21.7f;
            raw[3, 7, 6] = 20f;
            raw[3, 7, 7] = 18.3f;

            raw[3, 8, 0] = 2;
            raw[3, 8, 1] = 26.7f;
            raw[3, 8, 2] = 25f;
            raw[3, 8, 3] = 23.3f;
            raw[3, 8, 4] = 22.5f;
            raw[3, 8, 5] = 21.7f;
            raw[3, 8, 6] = 20f;
            raw[3, 8, 7] = 18.3f;

            raw[3, 9, 0] = 5;
            raw[3, 9, 1] = 26.7f;
            raw[3, 9, 2] = 25f;
            raw[3, 9, 3] = 23.3f;
            raw[3, 9, 4] = 22.5f;
            raw[3, 9, 5] = 21.7f;
            raw[3, 9, 6] = 20f;
            raw[3, 9, 7] = 18.3f;

            raw[3, 10, 0] = 6;
            raw[3, 10, 1] = 26.7f;
            raw[3, 10, 2] = 25f;
            raw[3, 10, 3] = 23.3f;
            raw[3, 10, 4] = 22.5f;
            raw[3, 10, 5] = 21.7f;
            raw[3, 10, 6] = 20f;
            raw[3, 10, 7] = 18.3f;

            raw[3, 11, 0] = 7.5f;
            raw[3, 11, 1] = 26.7f;
            raw[3, 11, 2] = 25f;
            raw[3, 11, 3] = 23.3f;
            raw[3, 11, 4] = 22.5f;
            raw[3, 11, 5] = 21.7f;
            raw[3, 11, 6] = 20f;
            raw[3, 11, 7] = 18.3f;

            raw[3, 12, 0] = 10;
            raw[3, 12, 1] = 26.7f;
            raw[3, 12, 2] = 25f;
            raw[3, 12, 3] = 23.3f;
            raw[3, 12, 4] = 22.5f;
            raw[3, 12, 5] = 21.7f;
            raw[3, 12, 6] = 20f;
            raw[3, 12, 7] = 18.3f;

            raw[3, 13, 0] = 15;
            raw[3, 13, 1] = 26.7f;
            raw[3, 13, 2] = 25f;
            raw[3, 13, 3] = 23.3f;
            raw[3, 13, 4] = 22.5f;
            raw[3, 13, 5] = 21.7f;
            raw[3, 13, 6] = 20f;
            raw[3, 13, 7] = 18.3f;

            //               Ta     Tai    capacity(kw)
            raw[4, 0, 0] = 70;
            raw[4, 0, 1] = 15;
            raw[4, 0, 2] = 17;
            raw[4, 0, 3] = 19;
            raw[4, 0, 4] = 20;
            raw[4, 0, 5] = 21;
            raw[4, 0, 6] = 23;
            raw[4, 0, 7] = 25;

            raw[4, 1, 0] = -25;
            // In slab key 70 only the row for header -25 differs from the others, with 29.6
            // falling to 21.1. From row header -20 upward every row reads 31.1 down to 21.4. So
            // here the first column rises by 1.5 between the first two rows and then stays flat.
            raw[4, 1, 1] = 29.6f;
            raw[4, 1, 2] = 27.9f;
            raw[4, 1, 3] = 26.2f;
            raw[4, 1, 4] = 25.4f;
            raw[4, 1, 5] = 24.5f;
            raw[4, 1, 6] = 22.8f;
            raw[4, 1, 7] = 21.1f;

            raw[4, 2, 0] = -20;
            // This row's values repeat unchanged in every row below it in this slab, down to row
            // header 15.
            raw[4, 2, 1] = 31.1f;
            raw[4, 2, 2] = 29.2f;
            raw[4, 2, 3] = 27.2f;
            raw[4, 2, 4] = 26.3f;
            raw[4, 2, 5] = 25.3f;
            raw[4, 2, 6] = 23.3f;
            raw[4, 2, 7] = 21.4f;

            raw[4, 3, 0] = -15;
            raw[4, 3, 1] = 31.1f;
            raw[4, 3, 2] = 29.2f;
            raw[4, 3, 3] = 27.2f;
            raw[4, 3, 4] = 26.3f;
            raw[4, 3, 5] = 25.3f;
            raw[4, 3, 6] = 23.3f;
            raw[4, 3, 7] = 21.4f;

            raw[4, 4, 0] = -10;
            raw[4, 4, 1] = 31.1f;
            raw[4, 4, 2] = 29.2f;
            raw[4, 4, 3] = 27.2f;
            raw[4, 4, 4] = 26.3f;
            raw[4, 4, 5] = 25.3f;
            raw[4, 4, 6] = 23.3f;
            raw[4, 4, 7] = 21.4f;

            raw[4, 5, 0] = -5;
            raw[4, 5, 1] = 31.1f;
            raw[4, 5, 2] = 29.2f;
            raw[4, 5, 3] = 27.2f;
            raw[4, 5, 4] = 26.3f;
            raw[4, 5, 5] = 25.3f;
            raw[4, 5, 6] = 23.3f;
            raw[4, 5, 7] = 21.4f;

            raw[4, 6, 0] = -2.5f;
            raw[4, 6, 1] = 31.1f;
            raw[4, 6, 2] = 29.2f;
            raw[4, 6, 3] = 27.2f;
            raw[4, 6, 4] = 26.3f;
            raw[4, 6, 5] = 25.3f;
            raw[4, 6, 6] = 23.3f;
            raw[4, 6, 7] = 21.4f;

            raw[4, 7, 0] = 0;
            raw[4, 7, 1] = 31.1f;
            raw[4, 7, 2] = 29.2f;
            raw[4, 7, 3] = 27.2f;
            raw[4, 7, 4] = 26.3f;
            raw[4, 7, 5] = 25.3f;
            raw[4, 7, 6] = 23.3f;
            raw[4, 7, 7] = 21.4f;

            raw[4, 8, 0] = 2;
            raw[4, 8, 1] = 31.1f;
            raw[4, 8, 2] = 29.2f;
            raw[4, 8, 3] = 27.2f;
            raw[4, 8, 4] = 26.3f;
            raw[4, 8, 5] = 25.3f;
            raw[4, 8, 6] = 23.3f;
            raw[4, 8, 7] = 21.4f;

            raw[4, 9, 0] = 5;
            raw[4, 9, 1] = 31.1f;
            raw[4, 9, 2] = 29.2f;
            raw[4, 9, 3] = 27.2f;
            raw[4, 9, 4] = 26.3f;
            raw[4, 9, 5] = 25.3f;
            raw[4, 9, 6] = 23.3f;
            raw[4, 9, 7] = 21.4f;

            raw[4, 10, 0] = 6;
            raw[4, 10, 1] = 31.1f;
            raw[4, 10, 2] = 29.2f;
            raw[4, 10, 3] = 27.2f;
            raw[4, 10, 4] = 26.3f;
            raw[4, 10, 5] = 25.3f;
            raw[4, 10, 6] = 23.3f;
            raw[4, 10, 7] = 21.4f;

            raw[4, 11, 0] = 7.5f;
            raw[4, 11, 1] = 31.1f;
            raw[4, 11, 2] = 29.2f;
            raw[4, 11, 3] = 27.2f;
            raw[4, 11, 4] = 26.3f;
            raw[4, 11, 5] = 25.3f;
            raw[4, 11, 6] = 23.3f;
            raw[4, 11, 7] = 21.4f;

            raw[4, 12, 0] = 10;
            raw[4, 12, 1] = 31.1f;
            raw[4, 12, 2] = 29.2f;
            raw[4, 12, 3] = 27.2f;
            raw[4, 12, 4] = 26.3f;
            raw[4, 12, 5] = 25.3f;
            raw[4, 12, 6] = 23.3f;
            raw[4, 12, 7] = 21.4f;

            raw[4, 13, 0] = 15;
            raw[4, 13, 1] = 31.1f;
            raw[4, 13, 2] = 29.2f;
            raw[4, 13, 3] = 27.2f;
            raw[4, 13, 4] = 26.3f;
            raw[4, 13, 5] = 25.3f;
            raw[4, 13, 6] = 23.3f;
            raw[4, 13, 7] = 21.4f;

            //               Ta     Tai    capacity(kw)
            raw[5, 0, 0] = 80;
            raw[5, 0, 1] = 15;
            raw[5, 0, 2] = 17;
            raw[5, 0, 3] = 19;
            raw[5, 0, 4] = 20;
            raw[5, 0, 5] = 21;
            raw[5, 0, 6] = 23;
            raw[5, 0, 7] = 25;

            raw[5, 1, 0] = -25;
            // In slab key 80 the first column climbs across the first four rows: 29 at -25, 30.6
            // at -20, 32.4 at -15 and 34.7 at -10. It levels off at 35.6 from -5 onward. Down each
            // column no value falls as the row header rises.
            raw[5, 1, 1] = 29f;
            raw[5, 1, 2] = 27.4f;
            raw[5, 1, 3] = 25.8f;
            raw[5, 1, 4] = 25f;
            raw[5, 1, 5] = 24.1f;
            raw[5, 1, 6] = 22.5f;
            raw[5, 1, 7] = 20.8f;

            raw[5, 2, 0] = -20;
            raw[5, 2, 1] = 30.6f;
            raw[5, 2, 2] = 28.9f;
            raw[5, 2, 3] = 27.2f;
            raw[5, 2, 4] = 26.4f;
            raw[5, 2, 5] = 25.5f;
            raw[5, 2, 6] = 23.7f;
            raw[5, 2, 7] = 22f;

            raw[5, 3, 0] = -15;
            raw[5, 3, 1] = 32.4f;
            raw[5, 3, 2] = 30.7f;
            raw[5, 3, 3] = 28.9f;
            raw[5, 3, 4] = 28f;
            raw[5, 3, 5] = 27.1f;
            raw[5, 3, 6] = 25.3f;
            raw[5, 3, 7] = 23.4f;

            raw[5, 4, 0] = -10;
            // The row for header -10 already matches the flat rows in its last five columns (31.1,
            // 30, 28.9, 26.7, 24.4). It differs only in the first two columns: 34.7 against 35.6,
            // and 32.9 against 33.3.
            raw[5, 4, 1] = 34.7f;
            raw[5, 4, 2] = 32.9f;
            raw[5, 4, 3] = 31.1f;
            raw[5, 4, 4] = 30f;
            raw[5, 4, 5] = 28.9f;
            raw[5, 4, 6] = 26.7f;
            raw[5, 4, 7] = 24.4f;

            raw[5, 5, 0] = -5;
            // From row header -5 to 15 this slab repeats 35.6, 33.3, 31.1, 30, 28.9, 26.7, 24.4.
            // These values are the same as the last five columns of the row above.
            raw[5, 5, 1] = 35.6f;
            raw[5, 5, 2] = 33.3f;
            raw[5, 5, 3] = 31.1f;
            raw[5, 5, 4] = 30f;
            raw[5, 5, 5] = 28.9f;
            raw[5, 5, 6] = 26.7f;
            raw[5, 5, 7] = 24.4f;

            raw[5, 6, 0] = -2.5f;
            raw[5, 6, 1] = 35.6f;
            raw[5, 6, 2] = 33.3f;
            raw[5, 6, 3] = 31.1f;
            raw[5, 6, 4] = 30f;
            raw[5, 6, 5] = 28.9f;
            raw[5, 6, 6] = 26.7f;
            raw[5, 6, 7] = 24.4f;

            raw[5, 7, 0] = 0;
            raw[5, 7, 1] = 35.6f;
            raw[5, 7, 2] = 33.3f;
            raw[5, 7, 3] = 31.1f;
            raw[5, 7, 4] = 30f;
            raw[5, 7, 5] = 28.9f;
            raw[5, 7, 6] = 26.7f;
            raw[5, 7, 7] = 24.4f;

            raw[5, 8, 0] = 2;
            raw[5, 8, 1] = 35.6f;
            raw[5, 8, 2] = 33.3f;
            raw[5, 8, 3] = 31.1f;
            raw[5, 8, 4] = 30f;
            raw[5, 8, 5] = 28.9f;
            raw[5, 8, 6] = 26.7f;
            raw[5, 8, 7] = 24.4f;

            raw[5, 9, 0] = 5;
            raw[5, 9, 1] = 35.6f;
            raw[5, 9, 2] = 33.3f;
            raw[5, 9, 3] = 31.1f;
            raw[5, 9, 4] = 30f;
            raw[5, 9, 5] = 28.9f;
            raw[5, 9, 6] = 26.7f;
            raw[5, 9, 7] = 24.4f;

            raw[5, 10, 0] = 6;
            raw[5, 10, 1] = 35.6f;
            raw[5, 10, 2] = 33.3f;
            raw[5, 10, 3] = 31.1f;
            raw[5, 10, 4] = 30f;
            raw[5, 10, 5] = 28.9f;
            raw[5, 10, 6] = 26.7f;
            raw[5, 10, 7] = 24.4f;

            raw[5, 11, 0] = 7.5f;
            raw[5, 11, 1] = 35.6f;
            raw[5, 11, 2] = 33.3f;
            raw[5, 11, 3] = 31.1f;
            raw[5, 11, 4] = 30f;
            raw[5, 11, 5] = 28.9f;
            raw[5, 11, 6] = 26.7f;
            raw[5, 11, 7] = 24.4f;

            raw[5, 12, 0] = 10;
            raw[5, 12, 1] = 35.6f;
            raw[5, 12, 2] = 33.3f;
            raw[5, 12, 3] = 31.1f;
            raw[5, 12, 4] = 30f;
            raw[5, 12, 5] = 28.9f;
            raw[5, 12, 6] = 26.7f;
            raw[5, 12, 7] = 24.4f;

            raw[5, 13, 0] = 15;
            raw[5, 13, 1] = 35.6f;
            raw[5, 13, 2] = 33.3f;
            raw[5, 13, 3] = 31.1f;
            raw[5, 13, 4] = 30f;
            raw[5, 13, 5] = 28.9f;
            raw[5, 13, 6] = 26.7f;
            raw[5, 13, 7] = 24.4f;

            //               Ta     Tai    capacity(kw)
            raw[6, 0, 0] = 90;
            raw[6, 0, 1] = 15;
            raw[6, 0, 2] = 17;
            raw[6, 0, 3] = 19;
            raw[6, 0, 4] = 20;
            raw[6, 0, 5] = 21;
            raw[6, 0, 6] = 23;
            raw[6, 0, 7] = 25;

            raw[6, 1, 0] = -25;
            // In slab key 90 the rows keep changing through row header -2.5 and settle only at 0.
            // The first column goes 28.7, 30.2, 32, 34.4, 37.4, 39.3, then 40 for every row from 0
            // up.
            raw[6, 1, 1] = 28.7f;
            raw[6, 1, 2] = 27.1f;
            raw[6, 1, 3] = 25.5f;
            raw[6, 1, 4] = 24.7f;
            raw[6, 1, 5] = 23.9f;
            raw[6, 1, 6] = 22.3f;
            raw[6, 1, 7] = 20.6f;

            raw[6, 2, 0] = -20;
            raw[6, 2, 1] = 30.2f;
            raw[6, 2, 2] = 28.6f;
            raw[6, 2, 3] = 27f;
            raw[6, 2, 4] = 26.1f;
            raw[6, 2, 5] = 25.3f;
            raw[6, 2, 6] = 23.6f;
            raw[6, 2, 7] = 21.8f;

            raw[6, 3, 0] = -15;
            raw[6, 3, 1] = 32f;
            raw[6, 3, 2] = 30.4f;
            raw[6, 3, 3] = 28.7f;
            raw[6, 3, 4] = 27.8f;
            raw[6, 3, 5] = 26.9f;
            raw[6, 3, 6] = 25.1f;
            raw[6, 3, 7] = 23.3f;

            raw[6, 4, 0] = -10;
            raw[6, 4, 1] = 34.4f;
            raw[6, 4, 2] = 32.6f;
            raw[6, 4, 3] = 30.8f;
            raw[6, 4, 4] = 29.9f;
            raw[6, 4, 5] = 29f;
            raw[6, 4, 6] = 27.1f;
            raw[6, 4, 7] = 25.1f;

            raw[6, 5, 0] = -5;
            raw[6, 5, 1] = 37.4f;
            raw[6, 5, 2] = 35.6f;
            raw[6, 5, 3] = 33.6f;
            raw[6, 5, 4] = 32.7f;
            raw[6, 5, 5] = 31.7f;
            raw[6, 5, 6] = 29.6f;
            // In the row for header -5, the last column already holds 27.5, the value every later
            // row keeps in that column. The other six columns here are still below their flat
            // values.
            raw[6, 5, 7] = 27.5f;

            raw[6, 6, 0] = -2.5f;
            // The row for header -2.5 matches the flat rows from column header 19 onward (35,
            // 33.8, 32.5, 30, 27.5). It falls short only in the first two columns: 39.3 against
            // 40, and 37.4 against 37.5.
            raw[6, 6, 1] = 39.3f;
            raw[6, 6, 2] = 37.4f;
            raw[6, 6, 3] = 35f;
            raw[6, 6, 4] = 33.8f;
            raw[6, 6, 5] = 32.5f;
            raw[6, 6, 6] = 30f;
            raw[6, 6, 7] = 27.5f;

            raw[6, 7, 0] = 0;
            // From row header 0 the slab stays at 40, 37.5, 35, 33.8, 32.5, 30, 27.5. The first
            // column again sits near 0.444 of the key: 90 gives 40.
            raw[6, 7, 1] = 40f;
            raw[6, 7, 2] = 37.5f;
            raw[6, 7, 3] = 35f;
            raw[6, 7, 4] = 33.8f;
            raw[6, 7, 5] = 32.5f;
            raw[6, 7, 6] = 30f;
            raw[6, 7, 7] = 27.5f;

            raw[6, 8, 0] = 2;
            raw[6, 8, 1] = 40f;
            raw[6, 8, 2] = 37.5f;
            raw[6, 8, 3] = 35f;
            raw[6, 8, 4] = 33.8f;
            raw[6, 8, 5] = 32.5f;
            raw[6, 8, 6] = 30f;
            raw[6, 8, 7] = 27.5f;

            raw[6, 9, 0] = 5;
            raw[6, 9, 1] = 40f;
            raw[6, 9, 2] = 37.5f;
            raw[6, 9, 3] = 35f;
            raw[6, 9, 4] = 33.8f;
            raw[6, 9, 5] = 32.5f;
            raw[6, 9, 6] = 30f;
            raw[6, 9, 7] = 27.5f;

            raw[6, 10, 0] = 6;
            raw[6, 10, 1] = 40f;
            raw[6, 10, 2] = 37.5f;
            raw[6, 10, 3] = 35f;
            raw[6, 10, 4] = 33.8f;
            raw[6, 10, 5] = 32.5f;
            raw[6, 10, 6] = 30f;
            raw[6, 10, 7] = 27.5f;

            raw[6, 11, 0] = 7.5f;
            raw[6, 11, 1] = 40f;
            raw[6, 11, 2] = 37.5f;
            raw[6, 11, 3] = 35f;
            raw[6, 11, 4] = 33.8f;
            raw[6, 11, 5] = 32.5f;
            raw[6, 11, 6] = 30f;
            raw[6, 11, 7] = 27.5f;

            raw[6, 12, 0] = 10;
            raw[6, 12, 1] = 40f;
            raw[6, 12, 2] = 37.5f;
            raw[6, 12, 3] = 35f;
            raw[6, 12, 4] = 33.8f;
            raw[6, 12, 5] = 32.5f;
            raw[6, 12, 6] = 30f;
            raw[6, 12, 7] = 27.5f;

            raw[6, 13, 0] = 15;
            raw[6, 13, 1] = 40f;
            raw[6, 13, 2] = 37.5f;
            raw[6, 13, 3] = 35f;
            raw[6, 13, 4] = 33.8f;
            raw[6, 13, 5] = 32.5f;
            raw[6, 13, 6] = 30f;
            raw[6, 13, 7] = 27.5f;

            //               Ta     Tai    capacity(kw)
            raw[7, 0, 0] = 100;
            raw[7, 0, 1] = 15;
            raw[7, 0, 2] = 17;
            raw[7, 0, 3] = 19;
            raw[7, 0, 4] = 20;
            raw[7, 0, 5] = 21;
            raw[7, 0, 6] = 23;
            raw[7, 0, 7] = 25;

            raw[7, 1, 0] = -25;
            // In slab key 100 the rows change all the way up to row header 5, and only the last
            // four rows are equal. The first column runs 28.4, 30, 31.8, 34.1, 37.2, 39.1, 41.4,
            // 43, then 44.4.
            raw[7, 1, 1] = 28.4f;
            raw[7, 1, 2] = 26.9f;
            raw[7, 1, 3] = 25.4f;
            raw[7, 1, 4] = 24.6f;
            raw[7, 1, 5] = 23.8f;
            raw[7, 1, 6] = 22.2f;
            raw[7, 1, 7] = 20.6f;

            raw[7, 2, 0] = -20;
            raw[7, 2, 1] = 30f;
            raw[7, 2, 2] = 28.4f;
            raw[7, 2, 3] = 26.8f;
            raw[7, 2, 4] = 26f;
            raw[7, 2, 5] = 25.2f;
            raw[7, 2, 6] = 23.5f;
            raw[7, 2, 7] = 21.8f;

            raw[7, 3, 0] = -15;
            raw[7, 3, 1] = 31.8f;
            raw[7, 3, 2] = 30.1f;
            raw[7, 3, 3] = 28.5f;
            raw[7, 3, 4] = 27.6f;
            raw[7, 3, 5] = 26.8f;
            raw[7, 3, 6] = 25.1f;
            raw[7, 3, 7] = 23.3f;

            raw[7, 4, 0] = -10;
            raw[7, 4, 1] = 34.1f;
            raw[7, 4, 2] = 32.4f;
            raw[7, 4, 3] = 30.7f;
            raw[7, 4, 4] = 29.8f;
            raw[7, 4, 5] = 28.9f;
            raw[7, 4, 6] = 27f;
            raw[7, 4, 7] = 25.2f;

            raw[7, 5, 0] = -5;
            raw[7, 5, 1] = 37.2f;
            raw[7, 5, 2] = 35.4f;
            raw[7, 5, 3] = 33.5f;
            raw[7, 5, 4] = 32.6f;
            raw[7, 5, 5] = 31.7f;
            raw[7, 5, 6] = 29.7f;
            raw[7, 5, 7] = 27.7f;

            raw[7, 6, 0] = -2.5f;
            raw[7, 6, 1] = 39.1f;
            raw[7, 6, 2] = 37.3f;
            raw[7, 6, 3] = 35.4f;
            raw[7, 6, 4] = 34.4f;
            raw[7, 6, 5] = 33.4f;
            raw[7, 6, 6] = 31.4f;
            raw[7, 6, 7] = 29.2f;

            raw[7, 7, 0] = 0;
            raw[7, 7, 1] = 41.4f;
            raw[7, 7, 2] = 39.5f;
            raw[7, 7, 3] = 37.5f;
            raw[7, 7, 4] = 36.5f;
            raw[7, 7, 5] = 35.5f;
            raw[7, 7, 6] = 33.3f;
            // For row header 0 the last two columns (33.3 and 30.6) already equal the flat values
            // below. The first five columns still differ; for example 35.5 stands against 36.1 at
            // column header 21.
            raw[7, 7, 7] = 30.6f;

            raw[7, 8, 0] = 2;
            // The row for header 2 differs from the flat rows in just two places: 43 against 44.4
            // in the first column, and 41.6 against 41.7 in the second.
            raw[7, 8, 1] = 43f;
            raw[7, 8, 2] = 41.6f;
            raw[7, 8, 3] = 38.9f;
            raw[7, 8, 4] = 37.5f;
            raw[7, 8, 5] = 36.1f;
            raw[7, 8, 6] = 33.3f;
            raw[7, 8, 7] = 30.6f;

            raw[7, 9, 0] = 5;
            // From row header 5 to 15 this slab repeats 44.4, 41.7, 38.9, 37.5, 36.1, 33.3, 30.6.
            // The first and last columns still sit near 0.444 and 0.306 of the key 100, matching
            // the ratios of slab 0 (13.3 and 9.2 for key 30).
            raw[7, 9, 1] = 44.4f;
            raw[7, 9, 2] = 41.7f;
            raw[7, 9, 3] = 38.9f;
            raw[7, 9, 4] = 37.5f;
            raw[7, 9, 5] = 36.1f;
            raw[7, 9, 6] = 33.3f;
            raw[7, 9, 7] = 30.6f;

            raw[7, 10, 0] = 6;
            raw[7, 10, 1] = 44.4f;
            raw[7, 10, 2] = 41.7f;
            raw[7, 10, 3] = 38.9f;
            raw[7, 10, 4] = 37.5f;
            raw[7, 10, 5] = 36.1f;
            raw[7, 10, 6] = 33.3f;
            raw[7, 10, 7] = 30.6f;

            raw[7, 11, 0] = 7.5f;
            raw[7, 11, 1] = 44.4f;
            raw[7, 11, 2] = 41.7f;
            raw[7, 11, 3] = 38.9f;
            raw[7, 11, 4] = 37.5f;
            raw[7, 11, 5] = 36.1f;
            raw[7, 11, 6] = 33.3f;
            raw[7, 11, 7] = 30.6f;

            raw[7, 12, 0] = 10;
            raw[7, 12, 1] = 44.4f;
            raw[7, 12, 2] = 41.7f;
            raw[7, 12, 3] = 38.9f;
            raw[7, 12, 4] = 37.5f;
            raw[7, 12, 5] = 36.1f;
            raw[7, 12, 6] = 33.3f;
            raw[7, 12, 7] = 30.6f;

            raw[7, 13, 0] = 15;
            raw[7, 13, 1] = 44.4f;
            raw[7, 13, 2] = 41.7f;
            raw[7, 13, 3] = 38.9f;
            raw[7, 13, 4] = 37.5f;
            raw[7, 13, 5] = 36.1f;
            raw[7, 13, 6] = 33.3f;
            raw[7, 13, 7] = 30.6f;

            //               Ta     Tai    capacity(kw)
            raw[8, 0, 0] = 110;
            raw[8, 0, 1] = 15;
            raw[8, 0, 2] = 17;
            raw[8, 0, 3] = 19;
            raw[8, 0, 4] = 20;
            raw[8, 0, 5] = 21;
            raw[8, 0, 6] = 23;
            raw[8, 0, 7] = 25;

            raw[8, 1, 0] = -25;
            // In slab key 110 the fifth and sixth cells of every row hold the same value, at
            // column headers 20 and 21. For example this row reads 24.6 and 24.6, and the flat
            // rows read 38.4 and 38.4. Below this slab, neighbouring columns were always distinct.
            raw[8, 1, 1] = 28.4f;
            raw[8, 1, 2] = 26.9f;
            raw[8, 1, 3] = 25.4f;
            raw[8, 1, 4] = 24.6f;
            raw[8, 1, 5] = 24.6f;
            // This row's column-23 value of 24.4 is just under the 24.6 pair beside it. From row
            // header -10 to 0, by contrast, columns 20, 21 and 23 all hold one value, for example
            // 29.7 three times in the row for -10.
            raw[8, 1, 6] = 24.4f;
            raw[8, 1, 7] = 22.6f;

            raw[8, 2, 0] = -20;
            raw[8, 2, 1] = 29.9f;
            raw[8, 2, 2] = 28.3f;
            raw[8, 2, 3] = 26.8f;
            raw[8, 2, 4] = 26f;
            raw[8, 2, 5] = 26f;
            raw[8, 2, 6] = 25.8f;
            raw[8, 2, 7] = 24f;

            raw[8, 3, 0] = -15;
            raw[8, 3, 1] = 31.7f;
            raw[8, 3, 2] = 30.1f;
            raw[8, 3, 3] = 28.5f;
            raw[8, 3, 4] = 27.6f;
            raw[8, 3, 5] = 27.6f;
            raw[8, 3, 6] = 27.5f;
            raw[8, 3, 7] = 25.6f;

            raw[8, 4, 0] = -10;
            raw[8, 4, 1] = 34f;
            raw[8, 4, 2] = 32.3f;
            raw[8, 4, 3] = 30.6f;
            raw[8, 4, 4] = 29.7f;
            raw[8, 4, 5] = 29.7f;
            raw[8, 4, 6] = 29.7f;
            raw[8, 4, 7] = 27.7f;

            raw[8, 5, 0] = -5;
            raw[8, 5, 1] = 37.1f;
            raw[8, 5, 2] = 35.3f;
            raw[8, 5, 3] = 33.5f;
            raw[8, 5, 4] = 32.6f;
            raw[8, 5, 5] = 32.6f;
            raw[8, 5, 6] = 32.6f;
            raw[8, 5, 7] = 30.5f;

            raw[8, 6, 0] = -2.5f;
            raw[8, 6, 1] = 39.1f;
            raw[8, 6, 2] = 37.2f;
            raw[8, 6, 3] = 35.4f;
            raw[8, 6, 4] = 34.4f;
            raw[8, 6, 5] = 34.4f;
            raw[8, 6, 6] = 34.4f;
            raw[8, 6, 7] = 32.2f;

            raw[8, 7, 0] = 0;
            raw[8, 7, 1] = 41.2f;
            raw[8, 7, 2] = 39.5f;
            raw[8, 7, 3] = 37.5f;
            raw[8, 7, 4] = 36.5f;
            raw[8, 7, 5] = 36.5f;
            raw[8, 7, 6] = 36.5f;
            raw[8, 7, 7] = 34.3f;

            raw[8, 8, 0] = 2;
            // The row for header 2 reads 42.8, 41.6, 39.6, 38.4, 38.4, 37.6, 34.5. From here down,
            // columns 20 to 25 no longer change in this slab, and only the first three columns
            // keep moving for a few more rows.
            raw[8, 8, 1] = 42.8f;
            raw[8, 8, 2] = 41.6f;
            raw[8, 8, 3] = 39.6f;
            raw[8, 8, 4] = 38.4f;
            raw[8, 8, 5] = 38.4f;
            raw[8, 8, 6] = 37.6f;
            raw[8, 8, 7] = 34.5f;

            raw[8, 9, 0] = 5;
            raw[8, 9, 1] = 45.2f;
            raw[8, 9, 2] = 42.7f;
            raw[8, 9, 3] = 39.9f;
            raw[8, 9, 4] = 38.4f;
            raw[8, 9, 5] = 38.4f;
            raw[8, 9, 6] = 37.6f;
            raw[8, 9, 7] = 34.5f;

            raw[8, 10, 0] = 6;
            // From row header 6 the slab stays at 45.6, 42.7, 39.9, 38.4, 38.4, 37.6, 34.5. The
            // row for 5 above differs only in its first cell, 45.2 against 45.6. Past slab key 100
            // the flat first column grows by only about 1.1 per slab (44.4, 45.6, 46.7, 47.8), no
            // longer by about 4.4.
            raw[8, 10, 1] = 45.6f;
            raw[8, 10, 2] = 42.7f;
            raw[8, 10, 3] = 39.9f;
            raw[8, 10, 4] = 38.4f;
            raw[8, 10, 5] = 38.4f;
            raw[8, 10, 6] = 37.6f;
            raw[8, 10, 7] = 34.5f;

            raw[8, 11, 0] = 7.5f;
            raw[8, 11, 1] = 45.6f;
            raw[8, 11, 2] = 42.7f;
            raw[8, 11, 3] = 39.9f;
            raw[8, 11, 4] = 38.4f;
            raw[8, 11, 5] = 38.4f;
            raw[8, 11, 6] = 37.6f;
            raw[8, 11, 7] = 34.5f;

            raw[8, 12, 0] = 10;
            raw[8, 12, 1] = 45.6f;
            raw[8, 12, 2] = 42.7f;
            raw[8, 12, 3] = 39.9f;
            raw[8, 12, 4] = 38.4f;
            raw[8, 12, 5] = 38.4f;
            raw[8, 12, 6] = 37.6f;
            raw[8, 12, 7] = 34.5f;

            raw[8, 13, 0] = 15;
            raw[8, 13, 1] = 45.6f;
            raw[8, 13, 2] = 42.7f;
            raw[8, 13, 3] = 39.9f;
            raw[8, 13, 4] = 38.4f;
            raw[8, 13, 5] = 38.4f;
            raw[8, 13, 6] = 37.6f;
            raw[8, 13, 7] = 34.5f;

            //               Ta     Tai    capacity(kw)
            raw[9, 0, 0] = 120;
            raw[9, 0, 1] = 15;
            raw[9, 0, 2] = 17;
            raw[9, 0, 3] = 19;
            raw[9, 0, 4] = 20;
            raw[9, 0, 5] = 21;
            raw[9, 0, 6] = 23;
            raw[9, 0, 7] = 25;

            raw[9, 1, 0] = -25;
            // In slab key 120, the last four cells hold one value in every row from -25 through 0,
            // covering column headers 20, 21, 23 and 25. For example this row reads 24.5 four
            // times. So in those rows capacity stops falling once the column header reaches 20.
            raw[9, 1, 1] = 28.3f;
            raw[9, 1, 2] = 26.8f;
            raw[9, 1, 3] = 25.3f;
            raw[9, 1, 4] = 24.5f;
            raw[9, 1, 5] = 24.5f;
            raw[9, 1, 6] = 24.5f;
            raw[9, 1, 7] = 24.5f;

            raw[9, 2, 0] = -20;
            raw[9, 2, 1] = 29.8f;
            raw[9, 2, 2] = 28.3f;
            raw[9, 2, 3] = 26.7f;
            raw[9, 2, 4] = 25.9f;
            raw[9, 2, 5] = 25.9f;
            raw[9, 2, 6] = 25.9f;
            raw[9, 2, 7] = 25.9f;

            raw[9, 3, 0] = -15;
            raw[9, 3, 1] = 31.6f;
            raw[9, 3, 2] = 30f;
            raw[9, 3, 3] = 28.4f;
            raw[9, 3, 4] = 27.6f;
            raw[9, 3, 5] = 27.6f;
            raw[9, 3, 6] = 27.6f;
            raw[9, 3, 7] = 27.6f;

            raw[9, 4, 0] = -10;
            raw[9, 4, 1] = 33.9f;
            raw[9, 4, 2] = 32.3f;
            raw[9, 4, 3] = 30.6f;
            raw[9, 4, 4] = 29.7f;
            raw[9, 4, 5] = 29.7f;
            raw[9, 4, 6] = 29.7f;
            raw[9, 4, 7] = 29.7f;

            raw[9, 5, 0] = -5;
            raw[9, 5, 1] = 37f;
            raw[9, 5, 2] = 35.3f;
            raw[9, 5, 3] = 33.5f;
            raw[9, 5, 4] = 32.6f;
            raw[9, 5, 5] = 32.6f;
            raw[9, 5, 6] = 32.6f;
            raw[9, 5, 7] = 32.6f;

            raw[9, 6, 0] = -2.5f;
            raw[9, 6, 1] = 39f;
            raw[9, 6, 2] = 37.2f;
            raw[9, 6, 3] = 35.4f;
            raw[9, 6, 4] = 34.4f;
            raw[9, 6, 5] = 34.4f;
            raw[9, 6, 6] = 34.4f;
            raw[9, 6, 7] = 34.4f;

            raw[9, 7, 0] = 0;
            raw[9, 7, 1] = 40.9f;
            raw[9, 7, 2] = 39.5f;
            raw[9, 7, 3] = 37.5f;
            raw[9, 7, 4] = 36.5f;
            raw[9, 7, 5] = 36.5f;
            raw[9, 7, 6] = 36.5f;
            raw[9, 7, 7] = 36.5f;

            raw[9, 8, 0] = 2;
            raw[9, 8, 1] = 42.5f;
            raw[9, 8, 2] = 41.6f;
            raw[9, 8, 3] = 39.6f;
            raw[9, 8, 4] = 38.6f;
            raw[9, 8, 5] = 38.6f;
            raw[9, 8, 6] = 38.6f;
            // From row header 2 the last column drops just below the three cells before it: 38.6,
            // 38.6, 38.6 then 38.5 here, and 39.4 three times then 38.5 further down. This means
            // the four-way tie seen in the lower rows holds only up to row header 0.
            raw[9, 8, 7] = 38.5f;

            raw[9, 9, 0] = 5;
            raw[9, 9, 1] = 45.2f;
            raw[9, 9, 2] = 43.8f;
            raw[9, 9, 3] = 40.8f;
            raw[9, 9, 4] = 39.4f;
            raw[9, 9, 5] = 39.4f;
            raw[9, 9, 6] = 39.4f;
            raw[9, 9, 7] = 38.5f;

            raw[9, 10, 0] = 6;
            // Between row headers 5 and 7.5 only the first column still changes, going 45.2, 46,
            // 46.7, while columns 17 to 25 stay at 43.8, 40.8, 39.4, 39.4, 39.4, 38.5. From 7.5
            // upward every row is the same.
            raw[9, 10, 1] = 46f;
            raw[9, 10, 2] = 43.8f;
            raw[9, 10, 3] = 40.8f;
            raw[9, 10, 4] = 39.4f;
            raw[9, 10, 5] = 39.4f;
            raw[9, 10, 6] = 39.4f;
            raw[9, 10, 7] = 38.5f;

            raw[9, 11, 0] = 7.5f;
            raw[9, 11, 1] = 46.7f;
            raw[9, 11, 2] = 43.8f;
            raw[9, 11, 3] = 40.8f;
            raw[9, 11, 4] = 39.4f;
            raw[9, 11, 5] = 39.4f;
            raw[9, 11, 6] = 39.4f;
            raw[9, 11, 7] = 38.5f;

            raw[9, 12, 0] = 10;
            raw[9, 12, 1] = 46.7f;
            raw[9, 12, 2] = 43.8f;
            raw[9, 12, 3] = 40.8f;
            raw[9, 12, 4] = 39.4f;
            raw[9, 12, 5] = 39.4f;
            raw[9, 12, 6] = 39.4f;
            raw[9, 12, 7] = 38.5f;

            raw[9, 13, 0] = 15;
            raw[9, 13, 1] = 46.7f;
            raw[9, 13, 2] = 43.8f;
            raw[9, 13, 3] = 40.8f;
            raw[9, 13, 4] = 39.4f;
            raw[9, 13, 5] = 39.4f;
            raw[9, 13, 6] = 39.4f;
            raw[9, 13, 7] = 38.5f;

            //               Ta     Tai    capacity(kw)
            raw[10, 0, 0] = 130;
            raw[10, 0, 1] = 15;
            raw[10, 0, 2] = 17;
            raw[10, 0, 3] = 19;
            raw[10, 0, 4] = 20;
            raw[10, 0, 5] = 21;
            raw[10, 0, 6] = 23;
            raw[10, 0, 7] = 25;

            raw[10, 1, 0] = -25;
            // In slab key 130, columns 20, 21, 23 and 25 share one value in every row with no
            // exception, from 24.5 at row header -25 up to 40.3 from row header 5 on. Within any
            // row, the last three columns therefore always equal the fourth.
            raw[10, 1, 1] = 28.3f;
            raw[10, 1, 2] = 26.8f;
            raw[10, 1, 3] = 25.3f;
            raw[10, 1, 4] = 24.5f;
            raw[10, 1, 5] = 24.5f;
            raw[10, 1, 6] = 24.5f;
            raw[10, 1, 7] = 24.5f;

            raw[10, 2, 0] = -20;
            raw[10, 2, 1] = 29.8f;
            raw[10, 2, 2] = 28.2f;
            raw[10, 2, 3] = 26.7f;
            raw[10, 2, 4] = 25.9f;
            raw[10, 2, 5] = 25.9f;
            raw[10, 2, 6] = 25.9f;
            raw[10, 2, 7] = 25.9f;

            raw[10, 3, 0] = -15;
            raw[10, 3, 1] = 31.6f;
            raw[10, 3, 2] = 30f;
            raw[10, 3, 3] = 28.4f;
            raw[10, 3, 4] = 27.6f;
            raw[10, 3, 5] = 27.6f;
            raw[10, 3, 6] = 27.6f;
            raw[10, 3, 7] = 27.6f;

            raw[10, 4, 0] = -10;
            raw[10, 4, 1] = 33.9f;
            raw[10, 4, 2] = 32.2f;
            raw[10, 4, 3] = 30.5f;
            raw[10, 4, 4] = 29.7f;
            raw[10, 4, 5] = 29.7f;
            raw[10, 4, 6] = 29.7f;
            raw[10, 4, 7] = 29.7f;

            raw[10, 5, 0] = -5;
            raw[10, 5, 1] = 37f;
            raw[10, 5, 2] = 35.3f;
            raw[10, 5, 3] = 33.5f;
            raw[10, 5, 4] = 32.6f;
            raw[10, 5, 5] = 32.6f;
            raw[10, 5, 6] = 32.6f;
            raw[10, 5, 7] = 32.6f;

            raw[10, 6, 0] = -2.5f;
            raw[10, 6, 1] = 38.9f;
            raw[10, 6, 2] = 37.2f;
            raw[10, 6, 3] = 35.3f;
            raw[10, 6, 4] = 34.4f;
            raw[10, 6, 5] = 34.4f;
            raw[10, 6, 6] = 34.4f;
            raw[10, 6, 7] = 34.4f;

            raw[10, 7, 0] = 0;
            raw[10, 7, 1] = 40.7f;
            raw[10, 7, 2] = 39.5f;
            raw[10, 7, 3] = 37.6f;
            raw[10, 7, 4] = 36.6f;
            raw[10, 7, 5] = 36.6f;
            raw[10, 7, 6] = 36.6f;
            raw[10, 7, 7] = 36.6f;

            raw[10, 8, 0] = 2;
            raw[10, 8, 1] = 42.3f;
            raw[10, 8, 2] = 41.6f;
            raw[10, 8, 3] = 39.7f;
            raw[10, 8, 4] = 38.6f;
            raw[10, 8, 5] = 38.6f;
            raw[10, 8, 6] = 38.6f;
            raw[10, 8, 7] = 38.6f;

            raw[10, 9, 0] = 5;
            raw[10, 9, 1] = 45.2f;
            // The row for header 5 reaches the flat 40.3 in its last four columns. Its first two
            // cells, 45.2 and 44.4, are still below the 47.8 and 44.8 held by the top rows.
            raw[10, 9, 2] = 44.4f;
            raw[10, 9, 3] = 41.8f;
            raw[10, 9, 4] = 40.3f;
            raw[10, 9, 5] = 40.3f;
            raw[10, 9, 6] = 40.3f;
            raw[10, 9, 7] = 40.3f;

            raw[10, 10, 0] = 6;
            raw[10, 10, 1] = 46f;
            raw[10, 10, 2] = 44.8f;
            raw[10, 10, 3] = 41.8f;
            raw[10, 10, 4] = 40.3f;
            raw[10, 10, 5] = 40.3f;
            raw[10, 10, 6] = 40.3f;
            raw[10, 10, 7] = 40.3f;

            raw[10, 11, 0] = 7.5f;
            // At row header 7.5 the second column has already reached its flat 44.8, while the
            // first column still stands at 47.3. It reaches 47.8 only at row header 10.
            raw[10, 11, 1] = 47.3f;
            raw[10, 11, 2] = 44.8f;
            raw[10, 11, 3] = 41.8f;
            raw[10, 11, 4] = 40.3f;
            raw[10, 11, 5] = 40.3f;
            raw[10, 11, 6] = 40.3f;
            raw[10, 11, 7] = 40.3f;

            raw[10, 12, 0] = 10;
            // From row header 10 the top rows of the final slab read 47.8, 44.8, 41.8, 40.3, 40.3,
            // 40.3, 40.3. As a worked lookup, raw[10, 12, 1] = 47.8 is the value for slab key 130,
            // row header 10 and column header 15.
            raw[10, 12, 1] = 47.8f;
            raw[10, 12, 2] = 44.8f;
            raw[10, 12, 3] = 41.8f;
            raw[10, 12, 4] = 40.3f;
            raw[10, 12, 5] = 40.3f;
            raw[10, 12, 6] = 40.3f;
            raw[10, 12, 7] = 40.3f;

            raw[10, 13, 0] = 15;
            raw[10, 13, 1] = 47.8f;
            raw[10, 13, 2] = 44.8f;
            raw[10, 13, 3] = 41.8f;
            raw[10, 13, 4] = 40.3f;
            raw[10, 13, 5] = 40.3f;
            raw[10, 13, 6] = 40.3f;
            raw[10, 13, 7] = 40.3f;

            // Hands the finished grid to the base class only after every cell has been written.
            // Any reader of Data therefore sees a fully filled array rather than a partly built
            // one. The local variable raw is not used after this point.
            Data = raw;
        }
    }
}
