/*
 * Builds one fixed three-dimensional lookup table of nullable floats and hands it to the TableBase
 * members Comment and Data, all inside the constructor. The array is laid out as 11 slabs, each a
 * 14 × 8 grid. In every slab, cell [i,0,0] holds that slab's key (30 to 130 in steps of 10), row 0
 * holds the column keys 16 to 22, and column 0 of rows 1 to 13 holds the row keys −10 to 46. The
 * remaining 13 × 7 cells are the tabulated values. Nothing is computed at run time: every number
 * is a literal, so the table's meaning rests entirely on this positional layout.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Derives from TableBase and adds no members of its own. All behaviour shown here is the
    /// constructor filling the inherited Comment and Data.
    /// </summary>
    class OUCoolingPowerInput10HP6N : TableBase
    {
        /// <summary>
        /// The constructor is the only place the table is populated. Each new instance allocates
        /// and fills a fresh array of 11 × 14 × 8 = 1232 cells, so instances do not share the array
        /// through this code.
        /// </summary>
        public OUCoolingPowerInput10HP6N()
        {
            // Comment is set to a document file name string. Nothing in this constructor reads it
            // back, and it has no effect on the values placed in Data.
            this.Comment = "TD831159-01_captable2way6Nstandard.pdf";

            // The shape is [slab, row, column] = [11, 14, 8]. Row 0 and column 0 of each slab are
            // header positions, leaving 13 data rows and 7 data columns per slab. The element type
            // is float?, so a cell that was never assigned would read as null rather than 0. Every
            // slab below assigns all 14 × 8 of its cells. Adding a row key or column key means
            // growing the matching dimension here and filling the new cells in every slab.
            var data = new float?[11,14,8];

            // Slab 0 header row. The corner [0,0,0] carries the slab key 30, and cells [0,0,1] to
            // [0,0,7] carry the column keys 16 to 22 in steps of 1. This same pattern of corner
            // key plus column keys 16 to 22 is repeated at the top of every slab. The header
            // values are whole numbers stored in the same float? array as the data.
            data[0,0,0] = 30;
            data[0,0,1] = 16;
            data[0,0,2] = 17;
            data[0,0,3] = 18;
            data[0,0,4] = 19;
            data[0,0,5] = 20;
            data[0,0,6] = 21;
            data[0,0,7] = 22;

            // First data row of slab 0. Column 0 holds the row key −10, and columns 1 to 7 hold
            // the values for column keys 16 to 22. Read across, they rise from 0.8 to 1.21. For
            // example, data[0,1,4] is the value at slab key 30, row key −10, column key 19, which
            // is 1.00.
            data[0,1,0] = -10;
            data[0,1,1] = 0.8f;
            data[0,1,2] = 0.87f;
            data[0,1,3] = 0.94f;
            data[0,1,4] = 1.00f;
            data[0,1,5] = 1.07f;
            data[0,1,6] = 1.14f;
            data[0,1,7] = 1.21f;

            // Row key −5 in slab 0 repeats the −10 row value for value. Across rows −10 to 15, the
            // column-16 value stays between 0.8 and 0.81, so this part of the slab changes very
            // little with the row key.
            data[0,2,0] = -5;
            data[0,2,1] = 0.8f;
            data[0,2,2] = 0.87f;
            data[0,2,3] = 0.94f;
            data[0,2,4] = 1.00f;
            data[0,2,5] = 1.07f;
            data[0,2,6] = 1.14f;
            data[0,2,7] = 1.21f;

            data[0,3,0] = 0;
            data[0,3,1] = 0.81f;
            data[0,3,2] = 0.87f;
            data[0,3,3] = 0.94f;
            data[0,3,4] = 1.00f;
            data[0,3,5] = 1.07f;
            data[0,3,6] = 1.14f;
            data[0,3,7] = 1.21f;

           // Row key 5. Row keys advance by 5 from −10 through 40; only the last two rows break
           // that step.
           data[0,4,0] = 5;
            data[0,4,1] = 0.81f;
            data[0,4,2] = 0.87f;
            data[0,4,3] = 0.94f;
            data[0,4,4] = 1.01f;
            data[0,4,5] = 1.07f;
            data[0,4,6] = 1.14f;
            data[0,4,7] = 1.21f;

           data[0,5,0] = 10;
            data[0,5,1] = 0.81f;
            data[0,5,2] = 0.88f;
            data[0,5,3] = 0.94f;
            data[0,5,4] = 1.01f;
            data[0,5,5] = 1.08f;
            data[0,5,6] = 1.14f;
            data[0,5,7] = 1.21f;

            data[0,6,0] = 15;
            data[0,6,1] = 0.81f;
            data[0,6,2] = 0.88f;
            data[0,6,3] = 0.95f;
            data[0,6,4] = 1.02f;
            data[0,6,5] = 1.08f;
            data[0,6,6] = 1.15f;
            data[0,6,7] = 1.22f;

            // Row key 20 is where slab 0 starts to climb faster with the row key. The column-16
            // value is 0.82 here, then 0.89 at 25 and 1.36 at 30.
            data[0,7,0] = 20;
            data[0,7,1] = 0.82f;
            data[0,7,2] = 0.89f;
            data[0,7,3] = 0.96f;
            data[0,7,4] = 1.03f;
            data[0,7,5] = 1.10f;
            data[0,7,6] = 1.17f;
            data[0,7,7] = 1.25f;

            data[0,8,0] = 25;
            data[0,8,1] = 0.89f;
            data[0,8,2] = 0.98f;
            data[0,8,3] = 1.07f;
            data[0,8,4] = 1.16f;
            data[0,8,5] = 1.25f;
            data[0,8,6] = 1.35f;
            data[0,8,7] = 1.44f;

            // Row key 30 at slab key 30. Across the row, values rise from 1.36 to 1.91, a spread
            // of 0.55, compared with 0.41 in the −10 row.
            data[0,9,0] = 30;
            data[0,9,1] = 1.36f;
            data[0,9,2] = 1.45f;
            data[0,9,3] = 1.54f;
            data[0,9,4] = 1.63f;
            data[0,9,5] = 1.72f;
            data[0,9,6] = 1.81f;
            data[0,9,7] = 1.91f;

            data[0,10,0] = 35;
            data[0,10,1] = 1.61f;
            data[0,10,2] = 1.72f;
            data[0,10,3] = 1.83f;
            data[0,10,4] = 1.94f;
            data[0,10,5] = 2.05f;
            data[0,10,6] = 2.17f;
            data[0,10,7] = 2.29f;

            data[0,11,0] = 40;
            data[0,11,1] = 1.87f;
            data[0,11,2] = 2.01f;
            data[0,11,3] = 2.14f;
            data[0,11,4] = 2.27f;
            data[0,11,5] = 2.41f;
            data[0,11,6] = 2.55f;
            data[0,11,7] = 2.70f;

            // Row key 43. After 40, the row keys step by 3 rather than 5 (40, 43, 46), so the last
            // two rows are closer together than the others.
            data[0,12,0] = 43;
            data[0,12,1] = 2.05f;
            data[0,12,2] = 2.19f;
            data[0,12,3] = 2.34f;
            data[0,12,4] = 2.49f;
            data[0,12,5] = 2.65f;
            data[0,12,6] = 2.80f;
            data[0,12,7] = 2.96f;

            // Row key 46 is the last data row, index 13, which is the highest row index the 14-row
            // dimension allows. In slab 0 it holds the largest values of the slab, from 2.22 at
            // column 16 to 3.23 at column 22.
            data[0,13,0] = 46;
            data[0,13,1] = 2.22f;
            data[0,13,2] = 2.38f;
            data[0,13,3] = 2.54f;
            data[0,13,4] = 2.72f;
            data[0,13,5] = 2.88f;
            data[0,13,6] = 3.05f;
            data[0,13,7] = 3.23f;

            // Slab 1, slab key 40, starts with the same header layout: the key in the corner and
            // the column keys 16 to 22 in row 0. Each slab index i from 0 to 10 carries key 30 +
            // 10·i; index 1 gives 40.
            data[1,0,0] = 40;
            data[1,0,1] = 16;
            data[1,0,2] = 17;
            data[1,0,3] = 18;
            data[1,0,4] = 19;
            data[1,0,5] = 20;
            data[1,0,6] = 21;
            data[1,0,7] = 22;

            // Row −10 of slab 1. Every value is higher than the matching cell of slab 0, for
            // example 1.07 against 0.8 at column 16. As in slab 0, the −5 row that follows has
            // identical values.
            data[1,1,0] = -10;
            data[1,1,1] = 1.07f;
            data[1,1,2] = 1.16f;
            data[1,1,3] = 1.25f;
            data[1,1,4] = 1.34f;
            data[1,1,5] = 1.43f;
            data[1,1,6] = 1.52f;
            data[1,1,7] = 1.61f;

            data[1,2,0] = -5;
            data[1,2,1] = 1.07f;
            data[1,2,2] = 1.16f;
            data[1,2,3] = 1.25f;
            data[1,2,4] = 1.34f;
            data[1,2,5] = 1.43f;
            data[1,2,6] = 1.52f;
            data[1,2,7] = 1.61f;

            data[1,3,0] = 0;
            data[1,3,1] = 1.07f;
            data[1,3,2] = 1.17f;
            data[1,3,3] = 1.25f;
            data[1,3,4] = 1.35f;
            data[1,3,5] = 1.43f;
            data[1,3,6] = 1.52f;
            data[1,3,7] = 1.61f;

            // Row key 5 in slab 1. Values here differ from the row-0 values by at most 0.01, which
            // shows how flat the low end of each slab is.
            data[1,4,0] = 5;
            data[1,4,1] = 1.07f;
            data[1,4,2] = 1.17f;
            data[1,4,3] = 1.25f;
            data[1,4,4] = 1.35f;
            data[1,4,5] = 1.44f;
            data[1,4,6] = 1.52f;
            data[1,4,7] = 1.62f;

            data[1,5,0] = 10;
            data[1,5,1] = 1.08f;
            data[1,5,2] = 1.17f;
            data[1,5,3] = 1.26f;
            data[1,5,4] = 1.35f;
            data[1,5,5] = 1.44f;
            data[1,5,6] = 1.53f;
            data[1,5,7] = 1.63f;

            data[1,6,0] = 15;
            data[1,6,1] = 1.09f;
            data[1,6,2] = 1.17f;
            data[1,6,3] = 1.27f;
            data[1,6,4] = 1.36f;
            data[1,6,5] = 1.45f;
            data[1,6,6] = 1.55f;
            data[1,6,7] = 1.64f;

            data[1,7,0] = 20;
            data[1,7,1] = 1.10f;
            data[1,7,2] = 1.21f;
            data[1,7,3] = 1.31f;
            data[1,7,4] = 1.40f;
            data[1,7,5] = 1.50f;
            data[1,7,6] = 1.60f;
            data[1,7,7] = 1.70f;

            data[1,8,0] = 25;
            data[1,8,1] = 1.28f;
            data[1,8,2] = 1.41f;
            data[1,8,3] = 1.54f;
            data[1,8,4] = 1.68f;
            data[1,8,5] = 1.83f;
            data[1,8,6] = 1.98f;
            data[1,8,7] = 2.09f;

            // Row key 30 in slab 1. As a traced lookup, slab index 1 (key 40), row index 9 (key
            // 30) and column index 4 (key 19) address data[1,9,4], which is 2.13.
            data[1,9,0] = 30;
            data[1,9,1] = 1.73f;
            data[1,9,2] = 1.87f;
            data[1,9,3] = 2.00f;
            data[1,9,4] = 2.13f;
            data[1,9,5] = 2.27f;
            data[1,9,6] = 2.41f;
            data[1,9,7] = 2.56f;

            data[1,10,0] = 35;
            data[1,10,1] = 2.07f;
            data[1,10,2] = 2.23f;
            data[1,10,3] = 2.39f;
            data[1,10,4] = 2.56f;
            data[1,10,5] = 2.73f;
            data[1,10,6] = 2.90f;
            data[1,10,7] = 3.08f;

            data[1,11,0] = 40;
            data[1,11,1] = 2.44f;
            data[1,11,2] = 2.62f;
            data[1,11,3] = 2.82f;
            data[1,11,4] = 3.02f;
            data[1,11,5] = 3.23f;
            data[1,11,6] = 3.43f;
            data[1,11,7] = 3.65f;

            data[1,12,0] = 43;
            data[1,12,1] = 2.67f;
            data[1,12,2] = 2.88f;
            data[1,12,3] = 3.10f;
            data[1,12,4] = 3.31f;
            data[1,12,5] = 3.54f;
            data[1,12,6] = 3.77f;
            data[1,12,7] = 4.01f;

            // Row 46 of slab 1 ends at 4.37 for column 22, the largest value in this slab.
            data[1,13,0] = 46;
            data[1,13,1] = 2.90f;
            data[1,13,2] = 3.14f;
            data[1,13,3] = 3.38f;
            data[1,13,4] = 3.62f;
            data[1,13,5] = 3.87f;
            data[1,13,6] = 4.12f;
            data[1,13,7] = 4.37f;

            // Slab 2, slab key 50. The header row again repeats the column keys 16 to 22, so each
            // slab carries its own copy of the column axis rather than sharing one.
            data[2,0,0] = 50;
            data[2,0,1] = 16;
            data[2,0,2] = 17;
            data[2,0,3] = 18;
            data[2,0,4] = 19;
            data[2,0,5] = 20;
            data[2,0,6] = 21;
            data[2,0,7] = 22;

            // Row −10 of slab 2. Unlike slabs 0 and 1, the −5 row below is not an exact copy:
            // column 19 is 1.67 here and 1.68 there.
            data[2,1,0] = -10;
            data[2,1,1] = 1.34f;
            data[2,1,2] = 1.45f;
            data[2,1,3] = 1.56f;
            data[2,1,4] = 1.67f;
            data[2,1,5] = 1.79f;
            data[2,1,6] = 1.90f;
            data[2,1,7] = 2.02f;

            data[2,2,0] = -5;
            data[2,2,1] = 1.34f;
            data[2,2,2] = 1.45f;
            data[2,2,3] = 1.56f;
            data[2,2,4] = 1.68f;
            data[2,2,5] = 1.79f;
            data[2,2,6] = 1.90f;
            data[2,2,7] = 2.02f;

            data[2,3,0] = 0;
            data[2,3,1] = 1.35f;
            data[2,3,2] = 1.45f;
            data[2,3,3] = 1.56f;
            data[2,3,4] = 1.68f;
            data[2,3,5] = 1.79f;
            data[2,3,6] = 1.91f;
            data[2,3,7] = 2.02f;

           data[2,4,0] = 5;
            data[2,4,1] = 1.35f;
            data[2,4,2] = 1.45f;
            data[2,4,3] = 1.57f;
            data[2,4,4] = 1.68f;
            data[2,4,5] = 1.80f;
            data[2,4,6] = 1.91f;
            data[2,4,7] = 2.02f;

            data[2,5,0] = 10;
            data[2,5,1] = 1.35f;
            data[2,5,2] = 1.46f;
            data[2,5,3] = 1.58f;
            data[2,5,4] = 1.69f;
            data[2,5,5] = 1.80f;
            data[2,5,6] = 1.92f;
            data[2,5,7] = 2.04f;

            data[2,6,0] = 15;
            data[2,6,1] = 1.36f;
            data[2,6,2] = 1.48f;
            data[2,6,3] = 1.59f;
            data[2,6,4] = 1.71f;
            data[2,6,5] = 1.83f;
            data[2,6,6] = 1.95f;
            data[2,6,7] = 2.07f;

            data[2,7,0] = 20;
            data[2,7,1] = 1.41f;
            data[2,7,2] = 1.53f;
            data[2,7,3] = 1.66f;
            data[2,7,4] = 1.79f;
            data[2,7,5] = 1.92f;
            data[2,7,6] = 2.05f;
            data[2,7,7] = 2.19f;

            // Row key 25 in slab 2. The step from column 16 to column 17 is 0.20 (1.71 to 1.91),
            // larger than the 0.14 step between the next two columns.
            data[2,8,0] = 25;
            data[2,8,1] = 1.71f;
            data[2,8,2] = 1.91f;
            data[2,8,3] = 2.05f;
            data[2,8,4] = 2.19f;
            data[2,8,5] = 2.36f;
            data[2,8,6] = 2.51f;
            data[2,8,7] = 2.68f;

            data[2,9,0] = 30;
            data[2,9,1] = 2.15f;
            data[2,9,2] = 2.33f;
            data[2,9,3] = 2.51f;
            data[2,9,4] = 2.70f;
            data[2,9,5] = 2.89f;
            data[2,9,6] = 3.10f;
            data[2,9,7] = 3.30f;

            data[2,10,0] = 35;
            data[2,10,1] = 2.58f;
            data[2,10,2] = 2.79f;
            data[2,10,3] = 3.02f;
            data[2,10,4] = 3.24f;
            data[2,10,5] = 3.48f;
            data[2,10,6] = 3.73f;
            data[2,10,7] = 3.98f;

            data[2,11,0] = 40;
            data[2,11,1] = 3.04f;
            data[2,11,2] = 3.30f;
            data[2,11,3] = 3.57f;
            data[2,11,4] = 3.84f;
            data[2,11,5] = 4.12f;
            data[2,11,6] = 4.41f;
            data[2,11,7] = 4.71f;

            data[2,12,0] = 43;
            data[2,12,1] = 3.34f;
            data[2,12,2] = 3.63f;
            data[2,12,3] = 3.92f;
            data[2,12,4] = 4.22f;
            data[2,12,5] = 4.53f;
            data[2,12,6] = 4.85f;
            data[2,12,7] = 5.17f;

            // Row 46 of slab 2 runs from 3.64 to 5.65 and rises steadily across all seven columns.
            data[2,13,0] = 46;
            data[2,13,1] = 3.64f;
            data[2,13,2] = 3.95f;
            data[2,13,3] = 4.28f;
            data[2,13,4] = 4.61f;
            data[2,13,5] = 4.95f;
            data[2,13,6] = 5.29f;
            data[2,13,7] = 5.65f;

            // Slab 3, slab key 60. The layout is unchanged: corner key, column keys in row 0, row
            // keys in column 0.
            data[3,0,0] = 60;
            data[3,0,1] = 16;
            data[3,0,2] = 17;
            data[3,0,3] = 18;
            data[3,0,4] = 19;
            data[3,0,5] = 20;
            data[3,0,6] = 21;
            data[3,0,7] = 22;

            // Row −10 of slab 3. Across the row, values rise from 1.61 to 2.41.
            data[3,1,0] = -10;
            data[3,1,1] = 1.61f;
            data[3,1,2] = 1.74f;
            data[3,1,3] = 1.87f;
            data[3,1,4] = 2.02f;
            data[3,1,5] = 2.15f;
            data[3,1,6] = 2.28f;
            data[3,1,7] = 2.41f;

            data[3,2,0] = -5;
            data[3,2,1] = 1.61f;
            data[3,2,2] = 1.74f;
            data[3,2,3] = 1.88f;
            data[3,2,4] = 2.02f;
            data[3,2,5] = 2.15f;
            data[3,2,6] = 2.28f;
            data[3,2,7] = 2.42f;

            data[3,3,0] = 0;
            data[3,3,1] = 1.61f;
            data[3,3,2] = 1.75f;
            data[3,3,3] = 1.88f;
            data[3,3,4] = 2.02f;
            data[3,3,5] = 2.16f;
            data[3,3,6] = 2.29f;
            data[3,3,7] = 2.43f;

            data[3,4,0] = 5;
            data[3,4,1] = 1.62f;
            data[3,4,2] = 1.75f;
            data[3,4,3] = 1.89f;
            data[3,4,4] = 2.02f;
            data[3,4,5] = 2.16f;
            data[3,4,6] = 2.30f;
            data[3,4,7] = 2.44f;

            data[3,5,0] = 10;
            data[3,5,1] = 1.63f;
            data[3,5,2] = 1.76f;
            data[3,5,3] = 1.90f;
            data[3,5,4] = 2.04f;
            data[3,5,5] = 2.18f;
            data[3,5,6] = 2.32f;
            data[3,5,7] = 2.46f;

            data[3,6,0] = 15;
            data[3,6,1] = 1.64f;
            data[3,6,2] = 1.79f;
            data[3,6,3] = 1.93f;
            data[3,6,4] = 2.07f;
            data[3,6,5] = 2.22f;
            data[3,6,6] = 2.37f;
            data[3,6,7] = 2.51f;

            // Row key 20 in slab 3. As a traced lookup, data[3,7,4] (slab key 60, row key 20,
            // column key 19) is 2.20.
            data[3,7,0] = 20;
            data[3,7,1] = 1.72f;
            data[3,7,2] = 1.87f;
            data[3,7,3] = 2.04f;
            data[3,7,4] = 2.20f;
            data[3,7,5] = 2.37f;
            data[3,7,6] = 2.54f;
            data[3,7,7] = 2.72f;

            data[3,8,0] = 25;
            data[3,8,1] = 2.12f;
            data[3,8,2] = 2.31f;
            data[3,8,3] = 2.51f;
            data[3,8,4] = 2.71f;
            data[3,8,5] = 2.92f;
            data[3,8,6] = 3.14f;
            data[3,8,7] = 3.37f;

            data[3,9,0] = 30;
            data[3,9,1] = 2.60f;
            data[3,9,2] = 2.83f;
            data[3,9,3] = 3.07f;
            data[3,9,4] = 3.33f;
            data[3,9,5] = 3.59f;
            data[3,9,6] = 3.86f;
            data[3,9,7] = 4.13f;

            data[3,10,0] = 35;
            data[3,10,1] = 3.13f;
            data[3,10,2] = 3.41f;
            data[3,10,3] = 3.70f;
            data[3,10,4] = 4.00f;
            data[3,10,5] = 4.32f;
            data[3,10,6] = 4.64f;
            data[3,10,7] = 4.97f;

            data[3,11,0] = 40;
            data[3,11,1] = 3.70f;
            data[3,11,2] = 4.03f;
            data[3,11,3] = 4.38f;
            data[3,11,4] = 4.74f;
            data[3,11,5] = 5.11f;
            data[3,11,6] = 5.48f;
            data[3,11,7] = 5.88f;

            data[3,12,0] = 43;
            data[3,12,1] = 4.06f;
            data[3,12,2] = 4.43f;
            data[3,12,3] = 4.82f;
            data[3,12,4] = 5.20f;
            data[3,12,5] = 5.61f;
            data[3,12,6] = 6.03f;
            data[3,12,7] = 6.46f;

            // Row 46 of slab 3 reaches 7.06 at column 22, the largest value in slabs 0 to 3.
            data[3,13,0] = 46;
            data[3,13,1] = 4.43f;
            data[3,13,2] = 4.84f;
            data[3,13,3] = 5.25f;
            data[3,13,4] = 5.69f;
            data[3,13,5] = 6.13f;
            data[3,13,6] = 6.59f;
            data[3,13,7] = 7.06f;

            // Slab 4, slab key 70. The header block is identical in form to the earlier slabs;
            // only the corner value differs.
            data[4,0,0] = 70;
            data[4,0,1] = 16;
            data[4,0,2] = 17;
            data[4,0,3] = 18;
            data[4,0,4] = 19;
            data[4,0,5] = 20;
            data[4,0,6] = 21;
            data[4,0,7] = 22;

            // Row −10 of slab 4. Its values at column 16 (1.87) and column 22 (2.82) are each
            // higher than the matching cells of slab 3.
            data[4,1,0] = -10;
            data[4,1,1] = 1.87f;
            data[4,1,2] = 2.03f;
            data[4,1,3] = 2.19f;
            data[4,1,4] = 2.35f;
            data[4,1,5] = 2.51f;
            data[4,1,6] = 2.66f;
            data[4,1,7] = 2.82f;

            data[4,2,0] = -5;
            data[4,2,1] = 1.88f;
            data[4,2,2] = 2.04f;
            data[4,2,3] = 2.19f;
            data[4,2,4] = 2.35f;
            data[4,2,5] = 2.51f;
            data[4,2,6] = 2.67f;
            data[4,2,7] = 2.82f;

            data[4,3,0] = 0;
            data[4,3,1] = 1.88f;
            data[4,3,2] = 2.04f;
            data[4,3,3] = 2.20f;
            data[4,3,4] = 2.36f;
            data[4,3,5] = 2.51f;
            data[4,3,6] = 2.68f;
            data[4,3,7] = 2.83f;

            data[4,4,0] = 5;
            data[4,4,1] = 1.89f;
            data[4,4,2] = 2.05f;
            data[4,4,3] = 2.21f;
            data[4,4,4] = 2.37f;
            data[4,4,5] = 2.53f;
            data[4,4,6] = 2.68f;
            data[4,4,7] = 2.85f;

            data[4,5,0] = 10;
            data[4,5,1] = 1.90f;
            data[4,5,2] = 2.06f;
            data[4,5,3] = 2.23f;
            data[4,5,4] = 2.39f;
            data[4,5,5] = 2.55f;
            data[4,5,6] = 2.72f;
            data[4,5,7] = 2.88f;

            data[4,6,0] = 15;
            data[4,6,1] = 1.93f;
            data[4,6,2] = 2.10f;
            data[4,6,3] = 2.27f;
            data[4,6,4] = 2.44f;
            data[4,6,5] = 2.61f;
            data[4,6,6] = 2.79f;
            data[4,6,7] = 2.97f;

            data[4,7,0] = 20;
            data[4,7,1] = 2.04f;
            data[4,7,2] = 2.23f;
            data[4,7,3] = 2.44f;
            data[4,7,4] = 2.64f;
            data[4,7,5] = 2.85f;
            data[4,7,6] = 3.07f;
            data[4,7,7] = 3.29f;

            data[4,8,0] = 25;
            data[4,8,1] = 2.51f;
            data[4,8,2] = 2.75f;
            data[4,8,3] = 3.01f;
            data[4,8,4] = 3.28f;
            data[4,8,5] = 3.55f;
            data[4,8,6] = 3.84f;
            data[4,8,7] = 4.14f;

            // Row key 30 in slab 4. Across the row, values rise from 3.09 to 5.06.
            data[4,9,0] = 30;
            data[4,9,1] = 3.09f;
            data[4,9,2] = 3.38f;
            data[4,9,3] = 3.70f;
            data[4,9,4] = 4.02f;
            data[4,9,5] = 4.36f;
            data[4,9,6] = 4.70f;
            data[4,9,7] = 5.06f;

            data[4,10,0] = 35;
            data[4,10,1] = 3.72f;
            data[4,10,2] = 4.08f;
            data[4,10,3] = 4.44f;
            data[4,10,4] = 4.83f;
            data[4,10,5] = 5.24f;
            data[4,10,6] = 5.65f;
            data[4,10,7] = 6.08f;

            data[4,11,0] = 40;
            data[4,11,1] = 4.40f;
            data[4,11,2] = 4.82f;
            data[4,11,3] = 5.26f;
            data[4,11,4] = 5.72f;
            data[4,11,5] = 6.19f;
            data[4,11,6] = 6.67f;
            data[4,11,7] = 7.17f;

            data[4,12,0] = 43;
            data[4,12,1] = 4.83f;
            data[4,12,2] = 5.30f;
            data[4,12,3] = 5.78f;
            data[4,12,4] = 6.28f;
            data[4,12,5] = 6.79f;
            data[4,12,6] = 7.32f;
            data[4,12,7] = 7.87f;

            // Row 46 of slab 4 does not rise all the way across. It climbs to 7.53 at column 21,
            // then falls to 7.23 at column 22. This is the first row in the table whose last value
            // is lower than the one before it.
            data[4,13,0] = 46;
            data[4,13,1] = 5.27f;
            data[4,13,2] = 5.79f;
            data[4,13,3] = 6.31f;
            data[4,13,4] = 6.85f;
            data[4,13,5] = 7.42f;
            data[4,13,6] = 7.53f;
            data[4,13,7] = 7.23f;

            // Slab 5, slab key 80. The same header layout is written again.
            data[5,0,0] = 80;
            data[5,0,1] = 16;
            data[5,0,2] = 17;
            data[5,0,3] = 18;
            data[5,0,4] = 19;
            data[5,0,5] = 20;
            data[5,0,6] = 21;
            data[5,0,7] = 22;

            // Row −10 of slab 5. Across the row, values rise from 2.15 to 3.22.
            data[5,1,0] = -10;
            data[5,1,1] = 2.15f;
            data[5,1,2] = 2.33f;
            data[5,1,3] = 2.51f;
            data[5,1,4] = 2.68f;
            data[5,1,5] = 2.86f;
            data[5,1,6] = 3.04f;
            data[5,1,7] = 3.22f;

            data[5,2,0] = -5;
            data[5,2,1] = 2.15f;
            data[5,2,2] = 2.33f;
            data[5,2,3] = 2.51f;
            data[5,2,4] = 2.69f;
            data[5,2,5] = 2.87f;
            data[5,2,6] = 3.05f;
            data[5,2,7] = 3.23f;

            data[5,3,0] = 0;
            data[5,3,1] = 2.16f;
            data[5,3,2] = 2.33f;
            data[5,3,3] = 2.51f;
            data[5,3,4] = 2.69f;
            data[5,3,5] = 2.88f;
            data[5,3,6] = 3.06f;
            data[5,3,7] = 3.24f;

            data[5,4,0] = 5;
            data[5,4,1] = 2.16f;
            data[5,4,2] = 2.34f;
            data[5,4,3] = 2.53f;
            data[5,4,4] = 2.71f;
            data[5,4,5] = 2.89f;
            data[5,4,6] = 3.08f;
            data[5,4,7] = 3.27f;

            data[5,5,0] = 10;
            data[5,5,1] = 2.18f;
            data[5,5,2] = 2.37f;
            data[5,5,3] = 2.55f;
            data[5,5,4] = 2.74f;
            data[5,5,5] = 2.93f;
            data[5,5,6] = 3.12f;
            data[5,5,7] = 3.31f;

            data[5,6,0] = 15;
            data[5,6,1] = 2.23f;
            data[5,6,2] = 2.42f;
            data[5,6,3] = 2.62f;
            data[5,6,4] = 2.82f;
            data[5,6,5] = 3.03f;
            data[5,6,6] = 3.24f;
            data[5,6,7] = 3.45f;

            // Row key 20 in slab 5. The row climbs from 2.39 to 4.00, noticeably steeper than the
            // −10 to 15 rows above it.
            data[5,7,0] = 20;
            data[5,7,1] = 2.39f;
            data[5,7,2] = 2.62f;
            data[5,7,3] = 2.86f;
            data[5,7,4] = 3.11f;
            data[5,7,5] = 3.38f;
            data[5,7,6] = 3.68f;
            data[5,7,7] = 4.00f;

            data[5,8,0] = 25;
            data[5,8,1] = 2.95f;
            data[5,8,2] = 3.25f;
            data[5,8,3] = 3.57f;
            data[5,8,4] = 3.91f;
            data[5,8,5] = 4.26f;
            data[5,8,6] = 4.62f;
            data[5,8,7] = 5.00f;

            data[5,9,0] = 30;
            data[5,9,1] = 3.63f;
            data[5,9,2] = 3.99f;
            data[5,9,3] = 4.37f;
            data[5,9,4] = 4.78f;
            data[5,9,5] = 5.20f;
            data[5,9,6] = 5.64f;
            data[5,9,7] = 6.10f;

            data[5,10,0] = 35;
            data[5,10,1] = 4.36f;
            data[5,10,2] = 4.80f;
            data[5,10,3] = 5.26f;
            data[5,10,4] = 5.73f;
            data[5,10,5] = 6.24f;
            data[5,10,6] = 6.75f;
            data[5,10,7] = 7.30f;

            data[5,11,0] = 40;
            data[5,11,1] = 5.16f;
            data[5,11,2] = 5.67f;
            data[5,11,3] = 6.21f;
            data[5,11,4] = 6.77f;
            data[5,11,5] = 7.35f;
            data[5,11,6] = 7.96f;
            data[5,11,7] = 8.58f;

            data[5,12,0] = 43;
            data[5,12,1] = 5.66f;
            data[5,12,2] = 6.23f;
            data[5,12,3] = 6.82f;
            data[5,12,4] = 7.43f;
            data[5,12,5] = 8.07f;
            data[5,12,6] = 8.73f;
            data[5,12,7] = 9.41f;

            // Row 46 of slab 5 peaks earlier than in slab 4. It reaches 7.55 at column 19 (index
            // 4), then drops through 7.24, 6.96 and 6.68 for columns 20 to 22.
            data[5,13,0] = 46;
            data[5,13,1] = 6.19f;
            data[5,13,2] = 6.81f;
            data[5,13,3] = 7.45f;
            data[5,13,4] = 7.55f;
            data[5,13,5] = 7.24f;
            data[5,13,6] = 6.96f;
            data[5,13,7] = 6.68f;

            // Slab 6, slab key 90. The header row again carries column keys 16 to 22.
            data[6,0,0] = 90;
            data[6,0,1] = 16;
            data[6,0,2] = 17;
            data[6,0,3] = 18;
            data[6,0,4] = 19;
            data[6,0,5] = 20;
            data[6,0,6] = 21;
            data[6,0,7] = 22;

            // Row −10 of slab 6. Across the row, values rise from 2.41 to 3.63.
            data[6,1,0] = -10;
            data[6,1,1] = 2.41f;
            data[6,1,2] = 2.61f;
            data[6,1,3] = 2.82f;
            data[6,1,4] = 3.02f;
            data[6,1,5] = 3.22f;
            data[6,1,6] = 3.42f;
            data[6,1,7] = 3.63f;

            data[6,2,0] = -5;
            data[6,2,1] = 2.42f;
            data[6,2,2] = 2.62f;
            data[6,2,3] = 2.82f;
            data[6,2,4] = 3.03f;
            data[6,2,5] = 3.23f;
            data[6,2,6] = 3.43f;
            data[6,2,7] = 3.64f;

            data[6,3,0] = 0;
            data[6,3,1] = 2.43f;
            data[6,3,2] = 2.63f;
            data[6,3,3] = 2.83f;
            data[6,3,4] = 3.03f;
            data[6,3,5] = 3.24f;
            data[6,3,6] = 3.45f;
            data[6,3,7] = 3.66f;

            data[6,4,0] = 5;
            data[6,4,1] = 2.44f;
            data[6,4,2] = 2.64f;
            data[6,4,3] = 2.85f;
            data[6,4,4] = 3.06f;
            data[6,4,5] = 3.27f;
            data[6,4,6] = 3.48f;
            data[6,4,7] = 3.69f;

            data[6,5,0] = 10;
            data[6,5,1] = 2.46f;
            data[6,5,2] = 2.67f;
            data[6,5,3] = 2.89f;
            data[6,5,4] = 3.10f;
            data[6,5,5] = 3.31f;
            data[6,5,6] = 3.53f;
            data[6,5,7] = 3.76f;

            data[6,6,0] = 15;
            data[6,6,1] = 2.52f;
            data[6,6,2] = 2.75f;
            data[6,6,3] = 2.98f;
            data[6,6,4] = 3.21f;
            data[6,6,5] = 3.45f;
            data[6,6,6] = 3.69f;
            data[6,6,7] = 3.94f;

            data[6,7,0] = 20;
            data[6,7,1] = 2.75f;
            data[6,7,2] = 3.03f;
            data[6,7,3] = 3.33f;
            data[6,7,4] = 3.66f;
            data[6,7,5] = 4.02f;
            data[6,7,6] = 4.40f;
            data[6,7,7] = 4.79f;

            data[6,8,0] = 25;
            data[6,8,1] = 3.42f;
            data[6,8,2] = 3.80f;
            data[6,8,3] = 4.19f;
            data[6,8,4] = 4.60f;
            data[6,8,5] = 5.03f;
            data[6,8,6] = 5.48f;
            data[6,8,7] = 5.96f;

            data[6,9,0] = 30;
            data[6,9,1] = 4.19f;
            data[6,9,2] = 4.64f;
            data[6,9,3] = 5.11f;
            data[6,9,4] = 5.61f;
            data[6,9,5] = 6.13f;
            data[6,9,6] = 6.67f;
            data[6,9,7] = 7.24f;

            data[6,10,0] = 35;
            data[6,10,1] = 5.04f;
            data[6,10,2] = 5.58f;
            data[6,10,3] = 6.14f;
            data[6,10,4] = 6.72f;
            data[6,10,5] = 7.33f;
            data[6,10,6] = 7.97f;
            data[6,10,7] = 8.63f;

            // Row key 40 in slab 6 ends at 10.08, just under 10.11. 10.11 is the largest number
            // stored in any data cell of the whole table.
            data[6,11,0] = 40;
            data[6,11,1] = 5.96f;
            data[6,11,2] = 6.58f;
            data[6,11,3] = 7.24f;
            data[6,11,4] = 7.91f;
            data[6,11,5] = 8.62f;
            data[6,11,6] = 9.36f;
            data[6,11,7] = 10.08f;

            // Row 43 in slab 6 is the first place 10.11 appears: columns 21 and 22 hold the same
            // 10.11. From this slab onward, more and more cells in the upper rows carry exactly
            // 10.11.
            data[6,12,0] = 43;
            data[6,12,1] = 6.54f;
            data[6,12,2] = 7.23f;
            data[6,12,3] = 7.94f;
            data[6,12,4] = 8.68f;
            data[6,12,5] = 9.45f;
            data[6,12,6] = 10.11f;
            data[6,12,7] = 10.11f;

            // Row 46 of slab 6 peaks at column 17 (7.69), then decreases for every later column,
            // down to 6.28 at column 22.
            data[6,13,0] = 46;
            data[6,13,1] = 7.15f;
            data[6,13,2] = 7.69f;
            data[6,13,3] = 7.39f;
            data[6,13,4] = 7.10f;
            data[6,13,5] = 6.82f;
            data[6,13,6] = 6.54f;
            data[6,13,7] = 6.28f;

            // Slab 7, slab key 100. The header layout is unchanged.
            data[7,0,0] = 100;
            data[7,0,1] = 16;
            data[7,0,2] = 17;
            data[7,0,3] = 18;
            data[7,0,4] = 19;
            data[7,0,5] = 20;
            data[7,0,6] = 21;
            data[7,0,7] = 22;

            // Row −10 of slab 7. Across the row, values rise from 2.68 to 4.04.
            data[7,1,0] = -10;
            data[7,1,1] = 2.68f;
            data[7,1,2] = 2.91f;
            data[7,1,3] = 3.14f;
            data[7,1,4] = 3.36f;
            data[7,1,5] = 3.59f;
            data[7,1,6] = 3.81f;
            data[7,1,7] = 4.04f;

            data[7,2,0] = -5;
            data[7,2,1] = 2.69f;
            data[7,2,2] = 2.92f;
            data[7,2,3] = 3.14f;
            data[7,2,4] = 3.37f;
            data[7,2,5] = 3.59f;
            data[7,2,6] = 3.82f;
            data[7,2,7] = 4.05f;

            data[7,3,0] = 0;
            data[7,3,1] = 2.70f;
            data[7,3,2] = 2.93f;
            data[7,3,3] = 3.15f;
            data[7,3,4] = 3.38f;
            data[7,3,5] = 3.61f;
            data[7,3,6] = 3.84f;
            data[7,3,7] = 4.07f;

            data[7,4,0] = 5;
            data[7,4,1] = 2.71f;
            data[7,4,2] = 2.94f;
            data[7,4,3] = 3.17f;
            data[7,4,4] = 3.41f;
            data[7,4,5] = 3.64f;
            data[7,4,6] = 3.87f;
            data[7,4,7] = 4.12f;

            data[7,5,0] = 10;
            data[7,5,1] = 2.74f;
            data[7,5,2] = 2.98f;
            data[7,5,3] = 3.22f;
            data[7,5,4] = 3.46f;
            data[7,5,5] = 3.71f;
            data[7,5,6] = 3.96f;
            data[7,5,7] = 4.21f;

            data[7,6,0] = 15;
            data[7,6,1] = 2.82f;
            data[7,6,2] = 3.08f;
            data[7,6,3] = 3.35f;
            data[7,6,4] = 3.62f;
            data[7,6,5] = 3.89f;
            data[7,6,6] = 4.17f;
            data[7,6,7] = 4.45f;

            data[7,7,0] = 20;
            data[7,7,1] = 3.14f;
            data[7,7,2] = 3.49f;
            data[7,7,3] = 3.87f;
            data[7,7,4] = 4.29f;
            data[7,7,5] = 4.72f;
            data[7,7,6] = 5.18f;
            data[7,7,7] = 5.67f;

            data[7,8,0] = 25;
            data[7,8,1] = 3.94f;
            data[7,8,2] = 4.38f;
            data[7,8,3] = 4.85f;
            data[7,8,4] = 5.35f;
            data[7,8,5] = 5.87f;
            data[7,8,6] = 6.43f;
            data[7,8,7] = 7.01f;

            data[7,9,0] = 30;
            data[7,9,1] = 4.82f;
            data[7,9,2] = 5.35f;
            data[7,9,3] = 5.92f;
            data[7,9,4] = 6.51f;
            data[7,9,5] = 7.14f;
            data[7,9,6] = 7.80f;
            data[7,9,7] = 8.49f;

            data[7,10,0] = 35;
            data[7,10,1] = 5.78f;
            data[7,10,2] = 6.41f;
            data[7,10,3] = 7.08f;
            data[7,10,4] = 7.78f;
            data[7,10,5] = 8.51f;
            data[7,10,6] = 9.27f;
            data[7,10,7] = 10.08f;

            // Row key 40 in slab 7 holds 10.11 in both columns 21 and 22.
            data[7,11,0] = 40;
            data[7,11,1] = 6.82f;
            data[7,11,2] = 7.55f;
            data[7,11,3] = 8.33f;
            data[7,11,4] = 9.14f;
            data[7,11,5] = 9.99f;
            data[7,11,6] = 10.11f;
            data[7,11,7] = 10.11f;

            // Row 43 in slab 7 holds 10.11 from column 20 onward, so three of its seven values are
            // equal.
            data[7,12,0] = 43;
            data[7,12,1] = 7.48f;
            data[7,12,2] = 8.29f;
            data[7,12,3] = 9.13f;
            data[7,12,4] = 10.01f;
            data[7,12,5] = 10.11f;
            data[7,12,6] = 10.11f;
            data[7,12,7] = 10.11f;

            // Row 46 of slab 7 decreases from the first column onward, from 7.63 down to 5.97. The
            // column-16 value here is lower than the column-16 value of row 43 (7.48) only by a
            // small margin, while every later column is well below row 43.
            data[7,13,0] = 46;
            data[7,13,1] = 7.63f;
            data[7,13,2] = 7.33f;
            data[7,13,3] = 7.03f;
            data[7,13,4] = 6.75f;
            data[7,13,5] = 6.48f;
            data[7,13,6] = 6.22f;
            data[7,13,7] = 5.97f;

            // Slab 8, slab key 110. The header layout is the same as in every earlier slab.
            data[8,0,0] = 110;
            data[8,0,1] = 16;
            data[8,0,2] = 17;
            data[8,0,3] = 18;
            data[8,0,4] = 19;
            data[8,0,5] = 20;
            data[8,0,6] = 21;
            data[8,0,7] = 22;

            // In slab 8, columns 18 and 19 (indexes 3 and 4) hold equal values in every data row,
            // for example 3.45 and 3.45 here. A change to one of those cells in this slab breaks
            // that pairing unless the other is changed too.
            data[8,1,0] = -10;
            data[8,1,1] = 3.03f;
            data[8,1,2] = 3.28f;
            data[8,1,3] = 3.45f;
            data[8,1,4] = 3.45f;
            data[8,1,5] = 3.67f;
            data[8,1,6] = 3.91f;
            data[8,1,7] = 4.14f;

            data[8,2,0] = -5;
            data[8,2,1] = 3.03f;
            data[8,2,2] = 3.28f;
            data[8,2,3] = 3.45f;
            data[8,2,4] = 3.45f;
            data[8,2,5] = 3.69f;
            data[8,2,6] = 3.92f;
            data[8,2,7] = 4.15f;

            data[8,3,0] = 0;
            data[8,3,1] = 3.03f;
            data[8,3,2] = 3.29f;
            data[8,3,3] = 3.46f;
            data[8,3,4] = 3.46f;
            data[8,3,5] = 3.70f;
            data[8,3,6] = 3.94f;
            data[8,3,7] = 4.18f;

            data[8,4,0] = 5;
            data[8,4,1] = 3.05f;
            data[8,4,2] = 3.31f;
            data[8,4,3] = 3.49f;
            data[8,4,4] = 3.49f;
            data[8,4,5] = 3.73f;
            data[8,4,6] = 3.98f;
            data[8,4,7] = 4.22f;

            data[8,5,0] = 10;
            data[8,5,1] = 3.09f;
            data[8,5,2] = 3.35f;
            data[8,5,3] = 3.56f;
            data[8,5,4] = 3.56f;
            data[8,5,5] = 3.80f;
            data[8,5,6] = 4.06f;
            data[8,5,7] = 4.32f;

            data[8,6,0] = 15;
            data[8,6,1] = 3.17f;
            data[8,6,2] = 3.47f;
            data[8,6,3] = 3.72f;
            data[8,6,4] = 3.72f;
            data[8,6,5] = 4.00f;
            data[8,6,6] = 4.29f;
            data[8,6,7] = 4.64f;

            data[8,7,0] = 20;
            data[8,7,1] = 3.52f;
            data[8,7,2] = 3.94f;
            data[8,7,3] = 4.45f;
            data[8,7,4] = 4.45f;
            data[8,7,5] = 4.91f;
            data[8,7,6] = 5.39f;
            data[8,7,7] = 5.91f;

            data[8,8,0] = 25;
            data[8,8,1] = 4.43f;
            data[8,8,2] = 4.94f;
            data[8,8,3] = 5.55f;
            data[8,8,4] = 5.55f;
            data[8,8,5] = 6.10f;
            data[8,8,6] = 6.68f;
            data[8,8,7] = 7.29f;

            // Row key 30 in slab 8. As a traced lookup, data[8,9,4] (slab key 110, row key 30,
            // column key 19) is 6.75, the same as data[8,9,3].
            data[8,9,0] = 30;
            data[8,9,1] = 5.43f;
            data[8,9,2] = 6.05f;
            data[8,9,3] = 6.75f;
            data[8,9,4] = 6.75f;
            data[8,9,5] = 7.41f;
            data[8,9,6] = 8.09f;
            data[8,9,7] = 8.81f;

            // Row key 35 in slab 8 already reaches 10.11 at column 22.
            data[8,10,0] = 35;
            data[8,10,1] = 6.52f;
            data[8,10,2] = 7.25f;
            data[8,10,3] = 8.06f;
            data[8,10,4] = 8.06f;
            data[8,10,5] = 8.82f;
            data[8,10,6] = 9.62f;
            data[8,10,7] = 10.11f;

            // Row key 40 in slab 8 holds 10.11 in columns 20 to 22.
            data[8,11,0] = 40;
            data[8,11,1] = 7.70f;
            data[8,11,2] = 8.54f;
            data[8,11,3] = 9.47f;
            data[8,11,4] = 9.47f;
            data[8,11,5] = 10.11f;
            data[8,11,6] = 10.11f;
            data[8,11,7] = 10.11f;

            // Row 43 in slab 8 holds 10.11 from column 18 to column 22.
            data[8,12,0] = 43;
            data[8,12,1] = 8.45f;
            data[8,12,2] = 9.37f;
            data[8,12,3] = 10.11f;
            data[8,12,4] = 10.11f;
            data[8,12,5] = 10.11f;
            data[8,12,6] = 10.11f;
            data[8,12,7] = 10.11f;

            // Row 46 of slab 8 holds 6.68 in its first four columns, then falls to 6.41, 6.15 and
            // 5.91. Every one of these values is lower than the matching cell of row 43.
            data[8,13,0] = 46;
            data[8,13,1] = 6.68f;
            data[8,13,2] = 6.68f;
            data[8,13,3] = 6.68f;
            data[8,13,4] = 6.68f;
            data[8,13,5] = 6.41f;
            data[8,13,6] = 6.15f;
            data[8,13,7] = 5.91f;

            // Slab 9, slab key 120. The header layout is unchanged.
            data[9,0,0] = 120;
            data[9,0,1] = 16;
            data[9,0,2] = 17;
            data[9,0,3] = 18;
            data[9,0,4] = 19;
            data[9,0,5] = 20;
            data[9,0,6] = 21;
            data[9,0,7] = 22;

            // In slab 9, columns 17 to 19 (indexes 2 to 4) are equal in every data row. This row
            // shows the pattern with three copies of 3.52; the block of equal columns is one wider
            // than in slab 8.
            data[9,1,0] = -10;
            data[9,1,1] = 3.38f;
            data[9,1,2] = 3.52f;
            data[9,1,3] = 3.52f;
            data[9,1,4] = 3.52f;
            data[9,1,5] = 3.77f;
            data[9,1,6] = 4.00f;
            data[9,1,7] = 4.24f;

            data[9,2,0] = -5;
            data[9,2,1] = 3.38f;
            data[9,2,2] = 3.54f;
            data[9,2,3] = 3.54f;
            data[9,2,4] = 3.54f;
            data[9,2,5] = 3.77f;
            data[9,2,6] = 4.01f;
            data[9,2,7] = 4.26f;

            data[9,3,0] = 0;
            data[9,3,1] = 3.39f;
            data[9,3,2] = 3.56f;
            data[9,3,3] = 3.56f;
            data[9,3,4] = 3.56f;
            data[9,3,5] = 3.80f;
            data[9,3,6] = 4.04f;
            data[9,3,7] = 4.28f;

            data[9,4,0] = 5;
            data[9,4,1] = 3.41f;
            data[9,4,2] = 3.58f;
            data[9,4,3] = 3.58f;
            data[9,4,4] = 3.58f;
            data[9,4,5] = 3.83f;
            data[9,4,6] = 4.08f;
            data[9,4,7] = 4.33f;

            data[9,5,0] = 10;
            data[9,5,1] = 3.45f;
            data[9,5,2] = 3.65f;
            data[9,5,3] = 3.65f;
            data[9,5,4] = 3.65f;
            data[9,5,5] = 3.91f;
            data[9,5,6] = 4.17f;
            data[9,5,7] = 4.43f;

            data[9,6,0] = 15;
            data[9,6,1] = 3.54f;
            data[9,6,2] = 3.82f;
            data[9,6,3] = 3.82f;
            data[9,6,4] = 3.82f;
            data[9,6,5] = 4.12f;
            data[9,6,6] = 4.41f;
            data[9,6,7] = 4.83f;

            // Row key 20 in slab 9. The jump from column 16 (3.93) to the shared column 17 to 19
            // value (4.62) is larger than any later step in the row.
            data[9,7,0] = 20;
            data[9,7,1] = 3.93f;
            data[9,7,2] = 4.62f;
            data[9,7,3] = 4.62f;
            data[9,7,4] = 4.62f;
            data[9,7,5] = 5.10f;
            data[9,7,6] = 5.61f;
            data[9,7,7] = 6.15f;

            data[9,8,0] = 25;
            data[9,8,1] = 4.96f;
            data[9,8,2] = 5.76f;
            data[9,8,3] = 5.76f;
            data[9,8,4] = 5.76f;
            data[9,8,5] = 6.33f;
            data[9,8,6] = 6.94f;
            data[9,8,7] = 7.58f;

            data[9,9,0] = 30;
            data[9,9,1] = 6.08f;
            data[9,9,2] = 6.99f;
            data[9,9,3] = 6.99f;
            data[9,9,4] = 6.99f;
            data[9,9,5] = 7.68f;
            data[9,9,6] = 8.39f;
            data[9,9,7] = 9.16f;

            data[9,10,0] = 35;
            data[9,10,1] = 7.31f;
            data[9,10,2] = 8.34f;
            data[9,10,3] = 8.34f;
            data[9,10,4] = 8.34f;
            data[9,10,5] = 9.14f;
            data[9,10,6] = 9.97f;
            data[9,10,7] = 10.11f;

            data[9,11,0] = 40;
            data[9,11,1] = 8.63f;
            data[9,11,2] = 9.80f;
            data[9,11,3] = 9.80f;
            data[9,11,4] = 9.80f;
            data[9,11,5] = 10.11f;
            data[9,11,6] = 10.11f;
            data[9,11,7] = 10.11f;

            // Row 43 in slab 9 holds 10.11 in every column except column 16 (9.48).
            data[9,12,0] = 43;
            data[9,12,1] = 9.48f;
            data[9,12,2] = 10.11f;
            data[9,12,3] = 10.11f;
            data[9,12,4] = 10.11f;
            data[9,12,5] = 10.11f;
            data[9,12,6] = 10.11f;
            data[9,12,7] = 10.11f;

            // Row 46 of slab 9 repeats the pattern of slab 8: 6.61 in the first four columns, then
            // falling values. Each of these cells is slightly below the matching cell of slab 8.
            data[9,13,0] = 46;
            data[9,13,1] = 6.61f;
            data[9,13,2] = 6.61f;
            data[9,13,3] = 6.61f;
            data[9,13,4] = 6.61f;
            data[9,13,5] = 6.35f;
            data[9,13,6] = 6.09f;
            data[9,13,7] = 5.84f;

            // Slab 10, slab key 130, the last slab, at index 10, the highest index the first
            // dimension allows. Its header row has the same form as every other slab.
            data[10,0,0] = 130;
            data[10,0,1] = 16;
            data[10,0,2] = 17;
            data[10,0,3] = 18;
            data[10,0,4] = 19;
            data[10,0,5] = 20;
            data[10,0,6] = 21;
            data[10,0,7] = 22;

            // In slab 10, columns 16 to 19 (indexes 1 to 4) are equal in every data row, for
            // example 3.61 four times here. Values rise only from column 20 onward, to 4.34 at
            // column 22.
            data[10,1,0] = -10;
            data[10,1,1] = 3.61f;
            data[10,1,2] = 3.61f;
            data[10,1,3] = 3.61f;
            data[10,1,4] = 3.61f;
            data[10,1,5] = 3.86f;
            data[10,1,6] = 4.10f;
            data[10,1,7] = 4.34f;

            data[10,2,0] = -5;
            data[10,2,1] = 3.63f;
            data[10,2,2] = 3.63f;
            data[10,2,3] = 3.63f;
            data[10,2,4] = 3.63f;
            data[10,2,5] = 3.87f;
            data[10,2,6] = 4.11f;
            data[10,2,7] = 4.36f;

            data[10,3,0] = 0;
            data[10,3,1] = 3.64f;
            data[10,3,2] = 3.64f;
            data[10,3,3] = 3.64f;
            data[10,3,4] = 3.64f;
            data[10,3,5] = 3.88f;
            data[10,3,6] = 4.13f;
            data[10,3,7] = 4.38f;

            data[10,4,0] = 5;
            data[10,4,1] = 3.67f;
            data[10,4,2] = 3.67f;
            data[10,4,3] = 3.67f;
            data[10,4,4] = 3.67f;
            data[10,4,5] = 3.92f;
            data[10,4,6] = 4.18f;
            data[10,4,7] = 4.43f;

            data[10,5,0] = 10;
            data[10,5,1] = 3.74f;
            data[10,5,2] = 3.74f;
            data[10,5,3] = 3.74f;
            data[10,5,4] = 3.74f;
            data[10,5,5] = 4.01f;
            data[10,5,6] = 4.28f;
            data[10,5,7] = 4.54f;

            data[10,6,0] = 15;
            data[10,6,1] = 3.93f;
            data[10,6,2] = 3.93f;
            data[10,6,3] = 3.93f;
            data[10,6,4] = 3.93f;
            data[10,6,5] = 4.23f;
            data[10,6,6] = 4.57f;
            data[10,6,7] = 5.03f;

            // Row key 20 in slab 10. The four shared columns hold 4.79; the row then rises to
            // 5.30, 5.83 and 6.39.
            data[10,7,0] = 20;
            data[10,7,1] = 4.79f;
            data[10,7,2] = 4.79f;
            data[10,7,3] = 4.79f;
            data[10,7,4] = 4.79f;
            data[10,7,5] = 5.30f;
            data[10,7,6] = 5.83f;
            data[10,7,7] = 6.39f;

            data[10,8,0] = 25;
            data[10,8,1] = 5.96f;
            data[10,8,2] = 5.96f;
            data[10,8,3] = 5.96f;
            data[10,8,4] = 5.96f;
            data[10,8,5] = 6.57f;
            data[10,8,6] = 7.20f;
            data[10,8,7] = 7.87f;

            data[10,9,0] = 30;
            data[10,9,1] = 7.24f;
            data[10,9,2] = 7.24f;
            data[10,9,3] = 7.24f;
            data[10,9,4] = 7.24f;
            data[10,9,5] = 7.96f;
            data[10,9,6] = 8.71f;
            data[10,9,7] = 9.50f;

            data[10,10,0] = 35;
            data[10,10,1] = 8.63f;
            data[10,10,2] = 8.63f;
            data[10,10,3] = 8.63f;
            data[10,10,4] = 8.63f;
            data[10,10,5] = 9.46f;
            data[10,10,6] = 10.11f;
            data[10,10,7] = 10.11f;

            // Row key 40 in slab 10 holds 10.08 in its shared columns and 10.11 in columns 20 to
            // 22.
            data[10,11,0] = 40;
            data[10,11,1] = 10.08f;
            data[10,11,2] = 10.08f;
            data[10,11,3] = 10.08f;
            data[10,11,4] = 10.08f;
            data[10,11,5] = 10.11f;
            data[10,11,6] = 10.11f;
            data[10,11,7] = 10.11f;

            // Row 43 in slab 10 is the only row in the table where all seven data cells hold
            // 10.11.
            data[10,12,0] = 43;
            data[10,12,1] = 10.11f;
            data[10,12,2] = 10.11f;
            data[10,12,3] = 10.11f;
            data[10,12,4] = 10.11f;
            data[10,12,5] = 10.11f;
            data[10,12,6] = 10.11f;
            data[10,12,7] = 10.11f;

            // Row 46 of slab 10 continues the pattern of slabs 8 and 9: four equal values (6.54),
            // then falling values to 5.78. Its column-16 value is the lowest of the three slabs
            // (6.68, 6.61, 6.54).
            data[10,13,0] = 46;
            data[10,13,1] = 6.54f;
            data[10,13,2] = 6.54f;
            data[10,13,3] = 6.54f;
            data[10,13,4] = 6.54f;
            data[10,13,5] = 6.29f;
            data[10,13,6] = 6.03f;
            data[10,13,7] = 5.78f;

            // The array is handed to Data only after all 1232 cells are written, so Data never
            // receives a partly filled table from this constructor.
            this.Data = data;
        }
    }
}
