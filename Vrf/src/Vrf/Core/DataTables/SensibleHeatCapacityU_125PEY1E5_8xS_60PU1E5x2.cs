/*
 * Builds a fixed grid of sensible heat capacity figures and passes it to the TableBase base
 * through its Comment and Data members, all inside the constructor. The 5 by 4 by 6 nullable float
 * array is five stacked two-dimensional slices, and each slice stores its own keys in row 0 and
 * column 0. Capacities sit only in cells whose row and column indexes are both above zero.
 */
using System;

namespace Vrf.Core.DataTables {
    /// <summary>
    /// Sensible heat capacity data table, indexed by three temperature conditions.
    /// </summary>
    internal class SensibleHeatCapacityU_125PEY1E5_8xS_60PU1E5x2 : TableBase {
        /// <summary>
        /// Fills all 120 cells, so no element keeps the null that a new Nullable&lt;float&gt; array
        /// starts with.
        /// </summary>
        public SensibleHeatCapacityU_125PEY1E5_8xS_60PU1E5x2() : base() {
            // Holds the source reference text only; it plays no part in the numbers below.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Indexes are slice, row, column: one key row plus three data rows, and one key column
            // plus five data columns. The assignments use literal indexes, so changing a bound
            // means rewriting them.
            Nullable<float>[,,] trialHeatData = new Nullable<float>[5, 4, 6];
            // Header row: [0,0,0] = 23 is the slice key and 25 to 43 are column keys. Every slice
            // repeats these column keys, and only the corner changes (23, 25, 27, 29, 32).
            trialHeatData[0, 0, 0] = 23; trialHeatData[0, 0, 1] = 25; trialHeatData[0, 0, 2] = 30; trialHeatData[0, 0, 3] = 35; trialHeatData[0, 0, 4] = 40; trialHeatData[0, 0, 5] = 43;
            // Each data row opens with its row key (16, 19, 22), then five capacities aligned with
            // the column keys; [0,1,3] = 9.6 pairs slice 23, row 16, column 35. The (float) casts
            // and f suffixes both yield float values.
            trialHeatData[0, 1, 0] = 16; trialHeatData[0, 1, 1] = (float)10.1; trialHeatData[0, 1, 2] = (float)9.9; trialHeatData[0, 1, 3] = (float)9.6; trialHeatData[0, 1, 4] = (float)8.1; trialHeatData[0, 1, 5] = (float)5.2;
            trialHeatData[0, 2, 0] = 19; trialHeatData[0, 2, 1] = 7.5f; trialHeatData[0, 2, 2] = (float)7.4; trialHeatData[0, 2, 3] = (float)7.2; trialHeatData[0, 2, 4] = 6f; trialHeatData[0, 2, 5] = (float)3.7;
            trialHeatData[0, 3, 0] = 22; trialHeatData[0, 3, 1] = (float)4.9; trialHeatData[0, 3, 2] = (float)4.8; trialHeatData[0, 3, 3] = (float)4.6; trialHeatData[0, 3, 4] = (float)3.7; trialHeatData[0, 3, 5] = (float)2.1;

            // Slices run in ascending key order; slice key 25, row 19, column 35 gives [1,2,3] =
            // 9.
            trialHeatData[1, 0, 0] = 25; trialHeatData[1, 0, 1] = 25; trialHeatData[1, 0, 2] = 30; trialHeatData[1, 0, 3] = 35; trialHeatData[1, 0, 4] = 40; trialHeatData[1, 0, 5] = 43;
            trialHeatData[1, 1, 0] = 16; trialHeatData[1, 1, 1] = (float)12.2; trialHeatData[1, 1, 2] = (float)11.8; trialHeatData[1, 1, 3] = (float)11.5; trialHeatData[1, 1, 4] = (float)9.9; trialHeatData[1, 1, 5] = (float)5.4;
            trialHeatData[1, 2, 0] = 19; trialHeatData[1, 2, 1] = (float)9.5; trialHeatData[1, 2, 2] = (float)9.2; trialHeatData[1, 2, 3] = 9f; trialHeatData[1, 2, 4] = (float)7.5; trialHeatData[1, 2, 5] = (float)4.8;
            trialHeatData[1, 3, 0] = 22; trialHeatData[1, 3, 1] = (float)6.9; trialHeatData[1, 3, 2] = (float)6.7; trialHeatData[1, 3, 3] = (float)6.5; trialHeatData[1, 3, 4] = (float)5.4; trialHeatData[1, 3, 5] = (float)3.2;

            trialHeatData[2, 0, 0] = 27; trialHeatData[2, 0, 1] = 25; trialHeatData[2, 0, 2] = 30; trialHeatData[2, 0, 3] = 35; trialHeatData[2, 0, 4] = 40; trialHeatData[2, 0, 5] = 43;
            trialHeatData[2, 1, 0] = 16; trialHeatData[2, 1, 1] = (float)13.4; trialHeatData[2, 1, 2] = 13f; trialHeatData[2, 1, 3] = (float)12.6; trialHeatData[2, 1, 4] = (float)10.2; trialHeatData[2, 1, 5] = 5.6f;
            trialHeatData[2, 2, 0] = 19; trialHeatData[2, 2, 1] = (float)11.5; trialHeatData[2, 2, 2] = (float)11.2; trialHeatData[2, 2, 3] = 11f; trialHeatData[2, 2, 4] = (float)9.4; trialHeatData[2, 2, 5] = 6f;
            trialHeatData[2, 3, 0] = 22; trialHeatData[2, 3, 1] = (float)8.9; trialHeatData[2, 3, 2] = (float)8.7; trialHeatData[2, 3, 3] = (float)8.5; trialHeatData[2, 3, 4] = (float)7.1; trialHeatData[2, 3, 5] = (float)4.4;

            trialHeatData[3, 0, 0] = 29; trialHeatData[3, 0, 1] = 25; trialHeatData[3, 0, 2] = 30; trialHeatData[3, 0, 3] = 35; trialHeatData[3, 0, 4] = 40; trialHeatData[3, 0, 5] = 43;
            trialHeatData[3, 1, 0] = 16; trialHeatData[3, 1, 1] = (float)13.6; trialHeatData[3, 1, 2] = (float)13.2; trialHeatData[3, 1, 3] = (float)12.8; trialHeatData[3, 1, 4] = (float)10.3; trialHeatData[3, 1, 5] = (float)5.7;
            trialHeatData[3, 2, 0] = 19; trialHeatData[3, 2, 1] = (float)13.4; trialHeatData[3, 2, 2] = (float)13.1; trialHeatData[3, 2, 3] = (float)12.8; trialHeatData[3, 2, 4] = 11f; trialHeatData[3, 2, 5] = (float)6.1;
            trialHeatData[3, 3, 0] = 22; trialHeatData[3, 3, 1] = (float)10.8; trialHeatData[3, 3, 2] = (float)10.6; trialHeatData[3, 3, 3] = (float)10.3; trialHeatData[3, 3, 4] = (float)8.7; trialHeatData[3, 3, 5] = (float)5.5;

            // Slice key 32 is the largest slice key, as 43 is the largest column key and 22 the
            // largest row key.
            trialHeatData[4, 0, 0] = 32; trialHeatData[4, 0, 1] = 25; trialHeatData[4, 0, 2] = 30; trialHeatData[4, 0, 3] = 35; trialHeatData[4, 0, 4] = 40; trialHeatData[4, 0, 5] = 43;
            trialHeatData[4, 1, 0] = 16; trialHeatData[4, 1, 1] = (float)13.8; trialHeatData[4, 1, 2] = (float)13.4; trialHeatData[4, 1, 3] = 13f; trialHeatData[4, 1, 4] = (float)10.5; trialHeatData[4, 1, 5] = (float)5.8;
            trialHeatData[4, 2, 0] = 19; trialHeatData[4, 2, 1] = (float)13.6; trialHeatData[4, 2, 2] = (float)13.3; trialHeatData[4, 2, 3] = 13f; trialHeatData[4, 2, 4] = (float)11.1; trialHeatData[4, 2, 5] = (float)6.1;
            trialHeatData[4, 3, 0] = 22; trialHeatData[4, 3, 1] = 11f; trialHeatData[4, 3, 2] = (float)10.7; trialHeatData[4, 3, 3] = (float)10.4; trialHeatData[4, 3, 4] = (float)8.9; trialHeatData[4, 3, 5] = (float)5.6;

            // The local array is complete before this assignment, so Data never holds a partly
            // filled grid.
            Data = trialHeatData;
        }
    }
}
