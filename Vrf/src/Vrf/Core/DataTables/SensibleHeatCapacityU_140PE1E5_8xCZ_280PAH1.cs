/*
 * Builds a fixed grid of sensible heat capacity figures in its constructor and hands it to the
 * TableBase base through Comment and Data. The grid is a 5 by 4 by 6 nullable float array: five
 * slices, each a small table whose own keys are stored inside it. [s,0,0] is the slice key,
 * [s,0,1..5] are column keys, [s,1..3,0] are row keys, and the other cells are capacities. The
 * layout matches the other table, but the last column key is 46 here instead of 43.
 */
using System;

namespace Vrf.Core.DataTables {
    /// <summary>
    /// Sensible heat capacity data table, indexed by three temperature conditions.
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xCZ_280PAH1 : TableBase {

        /// <summary>
        /// Assigns every one of the 120 cells, so none keeps its default null.
        /// </summary>
        public SensibleHeatCapacityU_140PE1E5_8xCZ_280PAH1() : base() {
            // Records the source reference only; the numbers below do not depend on it.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The dimensions are slice, row and column. Row 0 and column 0 of each slice hold
            // keys, which leaves 3 by 5 capacities per slice.
            Nullable<float>[,,] trialHeatData = new Nullable<float>[5, 4, 6];
            // Header row: the corner 23 keys this slice, and 25, 30, 35, 40, 46 key the five
            // capacity columns. Every slice repeats the same column keys.
            trialHeatData[0, 0, 0] = 23; trialHeatData[0, 0, 1] = 25; trialHeatData[0, 0, 2] = 30; trialHeatData[0, 0, 3] = 35; trialHeatData[0, 0, 4] = 40; trialHeatData[0, 0, 5] = 46;
            // The row key 16 sits in column 0, followed by one capacity per column key. Along this
            // row the values are not strictly falling (10.4 then 10.5), so a reader cannot assume
            // monotonic data.
            trialHeatData[0, 1, 0] = 16; trialHeatData[0, 1, 1] = (float)10.4; trialHeatData[0, 1, 2] = (float)10.5; trialHeatData[0, 1, 3] = (float)10.1; trialHeatData[0, 1, 4] = (float)9.8; trialHeatData[0, 1, 5] = (float)8.3;
            trialHeatData[0, 2, 0] = 19; trialHeatData[0, 2, 1] = 8f; trialHeatData[0, 2, 2] = (float)8.1; trialHeatData[0, 2, 3] = (float)7.8; trialHeatData[0, 2, 4] = (float)7.4; trialHeatData[0, 2, 5] = (float)5.9;
            trialHeatData[0, 3, 0] = 22; trialHeatData[0, 3, 1] = (float)5.7; trialHeatData[0, 3, 2] = (float)5.6; trialHeatData[0, 3, 3] = (float)5.5; trialHeatData[0, 3, 4] = (float)5.1; trialHeatData[0, 3, 5] = (float)3.7;

            trialHeatData[1, 0, 0] = 25; trialHeatData[1, 0, 1] = 25; trialHeatData[1, 0, 2] = 30; trialHeatData[1, 0, 3] = 35; trialHeatData[1, 0, 4] = 40; trialHeatData[1, 0, 5] = 46;
            trialHeatData[1, 1, 0] = 16; trialHeatData[1, 1, 1] = (float)12.3; trialHeatData[1, 1, 2] = (float)12.4; trialHeatData[1, 1, 3] = (float)11.9; trialHeatData[1, 1, 4] = (float)11.7; trialHeatData[1, 1, 5] = (float)9.5;
            trialHeatData[1, 2, 0] = 19; trialHeatData[1, 2, 1] = (float)9.8; trialHeatData[1, 2, 2] = (float)9.9; trialHeatData[1, 2, 3] = (float)9.5; trialHeatData[1, 2, 4] = (float)9.2; trialHeatData[1, 2, 5] = (float)7.6;
            trialHeatData[1, 3, 0] = 22; trialHeatData[1, 3, 1] = (float)7.4; trialHeatData[1, 3, 2] = (float)7.5; trialHeatData[1, 3, 3] = (float)7.1; trialHeatData[1, 3, 4] = (float)6.8; trialHeatData[1, 3, 5] = (float)5.4;

            // The slice keys rise with the index (23, 25, 27, 29, 32), so key 27 is slice 2; row
            // 19, column 35 there gives [2,2,3] = 11.4.
            trialHeatData[2, 0, 0] = 27; trialHeatData[2, 0, 1] = 25; trialHeatData[2, 0, 2] = 30; trialHeatData[2, 0, 3] = 35; trialHeatData[2, 0, 4] = 40; trialHeatData[2, 0, 5] = 46;
            trialHeatData[2, 1, 0] = 16; trialHeatData[2, 1, 1] = (float)14.2; trialHeatData[2, 1, 2] = (float)14.3; trialHeatData[2, 1, 3] = (float)13.9; trialHeatData[2, 1, 4] = (float)13.5; trialHeatData[2, 1, 5] = (float)9.9;
            trialHeatData[2, 2, 0] = 19; trialHeatData[2, 2, 1] = (float)11.7; trialHeatData[2, 2, 2] = (float)11.8; trialHeatData[2, 2, 3] = (float)11.4; trialHeatData[2, 2, 4] = (float)11.1; trialHeatData[2, 2, 5] = (float)9.3;
            trialHeatData[2, 3, 0] = 22; trialHeatData[2, 3, 1] = (float)9.3; trialHeatData[2, 3, 2] = (float)9.4; trialHeatData[2, 3, 3] = 9f; trialHeatData[2, 3, 4] = (float)8.7; trialHeatData[2, 3, 5] = 7f;

            trialHeatData[3, 0, 0] = 29; trialHeatData[3, 0, 1] = 25; trialHeatData[3, 0, 2] = 30; trialHeatData[3, 0, 3] = 35; trialHeatData[3, 0, 4] = 40; trialHeatData[3, 0, 5] = 46;
            // Worked lookup: slice key 29, row key 16, column key 40 resolves to [3,1,4] = 13.7.
            trialHeatData[3, 1, 0] = 16; trialHeatData[3, 1, 1] = (float)15.3; trialHeatData[3, 1, 2] = (float)15.3; trialHeatData[3, 1, 3] = (float)14.7; trialHeatData[3, 1, 4] = (float)13.7; trialHeatData[3, 1, 5] = 10f;
            trialHeatData[3, 2, 0] = 19; trialHeatData[3, 2, 1] = (float)13.5; trialHeatData[3, 2, 2] = (float)13.5; trialHeatData[3, 2, 3] = (float)13.1; trialHeatData[3, 2, 4] = (float)12.9; trialHeatData[3, 2, 5] = (float)10.7;
            trialHeatData[3, 3, 0] = 22; trialHeatData[3, 3, 1] = (float)11.1; trialHeatData[3, 3, 2] = (float)11.2; trialHeatData[3, 3, 3] = (float)10.8; trialHeatData[3, 3, 4] = (float)10.5; trialHeatData[3, 3, 5] = (float)8.7;

            trialHeatData[4, 0, 0] = 32; trialHeatData[4, 0, 1] = 25; trialHeatData[4, 0, 2] = 30; trialHeatData[4, 0, 3] = 35; trialHeatData[4, 0, 4] = 40; trialHeatData[4, 0, 5] = 46;
            trialHeatData[4, 1, 0] = 16; trialHeatData[4, 1, 1] = (float)15.5; trialHeatData[4, 1, 2] = (float)15.5; trialHeatData[4, 1, 3] = (float)14.9; trialHeatData[4, 1, 4] = (float)13.9; trialHeatData[4, 1, 5] = (float)10.2;
            trialHeatData[4, 2, 0] = 19; trialHeatData[4, 2, 1] = (float)13.7; trialHeatData[4, 2, 2] = (float)13.7; trialHeatData[4, 2, 3] = (float)13.4; trialHeatData[4, 2, 4] = 13f; trialHeatData[4, 2, 5] = (float)10.9;
            trialHeatData[4, 3, 0] = 22; trialHeatData[4, 3, 1] = (float)11.3; trialHeatData[4, 3, 2] = (float)11.4; trialHeatData[4, 3, 3] = 11f; trialHeatData[4, 3, 4] = (float)10.7; trialHeatData[4, 3, 5] = (float)8.9;

            // Data is assigned only after every cell above is filled.
            Data = trialHeatData;
        }
    }
}
