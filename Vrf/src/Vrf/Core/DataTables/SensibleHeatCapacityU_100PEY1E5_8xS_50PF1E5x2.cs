/*
 * Builds a fixed three-dimensional lookup table of capacity figures in its constructor and hands
 * it to TableBase through the inherited Comment and Data members. The array is 5 by 4 by 6, and
 * all 120 entries are assigned, so no element stays null. Each first-index slice is a small grid.
 * Cell [i,0,0] holds a key that differs per slice, the rest of row 0 holds five column keys, the
 * rest of column 0 holds three row keys, and cells [i,1..3,1..5] hold the values. How those keys
 * are searched or interpolated is left to TableBase.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_100PEY1E5_8xS_50PF1E5x2:TableBase
    {
        /// <summary>
        /// Every value is set here, so an instance is fully populated once construction returns;
        /// nothing is calculated.
        /// </summary>
        public SensibleHeatCapacityU_100PEY1E5_8xS_50PF1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The dimensions are the slice, then one header row plus three data rows, then one
            // header column plus five data columns. Resizing any of them means rewriting every
            // assignment below.
            Data = new float?[5, 4, 6];

            // This is the key for slice 0; the five slices use the ascending keys 23, 25, 27, 29
            // and 32.
            Data[0, 0, 0] = 23;
            // The column keys 25, 30, 35, 40 and 43 repeat unchanged in every slice.
            Data[0, 0, 1] = 25;
            Data[0, 0, 2] = 30;
            Data[0, 0, 3] = 35;
            Data[0, 0, 4] = 40;
            Data[0, 0, 5] = 43;
            // The row keys 16, 19 and 22 likewise repeat in every slice.
            Data[0, 1, 0] = 16;
            // Within a slice, values fall to the right and downward: row 1 here runs from 8.9 to
            // 4.4, and column 1 runs 8.9, 6.7, 4.4.
            Data[0, 1, 1] = 8.9f;
            Data[0, 1, 2] = 8.5f;
            Data[0, 1, 3] = 8.2f;
            Data[0, 1, 4] = 7.2f;
            Data[0, 1, 5] = 4.4f;
            Data[0, 2, 0] = 19;
            Data[0, 2, 1] = 6.7f;
            Data[0, 2, 2] = 6.3f;
            Data[0, 2, 3] = 6;
            Data[0, 2, 4] = 5.3f;
            Data[0, 2, 5] = 3;
            Data[0, 3, 0] = 22;
            Data[0, 3, 1] = 4.4f;
            Data[0, 3, 2] = 4.2f;
            Data[0, 3, 3] = 3.9f;
            Data[0, 3, 4] = 3.4f;
            Data[0, 3, 5] = 1.7f;

            Data[1, 0, 0] = 25;
            Data[1, 0, 1] = 25;
            Data[1, 0, 2] = 30;
            Data[1, 0, 3] = 35;
            Data[1, 0, 4] = 40;
            Data[1, 0, 5] = 43;
            Data[1, 1, 0] = 16;
            Data[1, 1, 1] = 10.7f;
            Data[1, 1, 2] = 10.2f;
            Data[1, 1, 3] = 9.8f;
            Data[1, 1, 4] = 8.8f;
            Data[1, 1, 5] = 4.6f;
            Data[1, 2, 0] = 19;
            Data[1, 2, 1] = 8.3f;
            Data[1, 2, 2] = 7.9f;
            Data[1, 2, 3] = 7.5f;
            Data[1, 2, 4] = 6.8f;
            Data[1, 2, 5] = 4;
            Data[1, 3, 0] = 22;
            Data[1, 3, 1] = 6.1f;
            Data[1, 3, 2] = 5.7f;
            Data[1, 3, 3] = 5.5f;
            Data[1, 3, 4] = 4.8f;
            Data[1, 3, 5] = 2.7f;

            Data[2, 0, 0] = 27;
            Data[2, 0, 1] = 25;
            Data[2, 0, 2] = 30;
            Data[2, 0, 3] = 35;
            Data[2, 0, 4] = 40;
            Data[2, 0, 5] = 43;
            Data[2, 1, 0] = 16;
            Data[2, 1, 1] = 11.9f;
            Data[2, 1, 2] = 11.3f;
            Data[2, 1, 3] = 10.8f;
            Data[2, 1, 4] = 9.1f;
            Data[2, 1, 5] = 4.8f;
            Data[2, 2, 0] = 19;
            Data[2, 2, 1] = 10.2f;
            Data[2, 2, 2] = 9.7f;
            Data[2, 2, 3] = 9.3f;
            Data[2, 2, 4] = 8.4f;
            Data[2, 2, 5] = 5.1f;
            Data[2, 3, 0] = 22;
            Data[2, 3, 1] = 7.8f;
            Data[2, 3, 2] = 7.5f;
            Data[2, 3, 3] = 7.2f;
            Data[2, 3, 4] = 6.3f;
            Data[2, 3, 5] = 3.8f;

            Data[3, 0, 0] = 29;
            Data[3, 0, 1] = 25;
            Data[3, 0, 2] = 30;
            Data[3, 0, 3] = 35;
            Data[3, 0, 4] = 40;
            Data[3, 0, 5] = 43;
            Data[3, 1, 0] = 16;
            Data[3, 1, 1] = 12.1f;
            Data[3, 1, 2] = 11.5f;
            Data[3, 1, 3] = 10.9f;
            Data[3, 1, 4] = 9.3f;
            Data[3, 1, 5] = 4.8f;
            Data[3, 2, 0] = 19;
            Data[3, 2, 1] = 11.9f;
            Data[3, 2, 2] = 11.3f;
            Data[3, 2, 3] = 10.9f;
            Data[3, 2, 4] = 9.9f;
            Data[3, 2, 5] = 5.2f;
            Data[3, 3, 0] = 22;
            Data[3, 3, 1] = 9.5f;
            Data[3, 3, 2] = 9.1f;
            Data[3, 3, 3] = 8.8f;
            Data[3, 3, 4] = 7.8f;
            Data[3, 3, 5] = 4.8f;

            // In the last slice, which has the largest key, values at a given grid position are
            // mostly the highest. For example, [4,1,1] is 12.3, against 8.9 in slice 0.
            Data[4, 0, 0] = 32;
            Data[4, 0, 1] = 25;
            Data[4, 0, 2] = 30;
            Data[4, 0, 3] = 35;
            Data[4, 0, 4] = 40;
            Data[4, 0, 5] = 43;
            Data[4, 1, 0] = 16;
            Data[4, 1, 1] = 12.3f;
            Data[4, 1, 2] = 11.7f;
            Data[4, 1, 3] = 11.1f;
            Data[4, 1, 4] = 9.4f;
            Data[4, 1, 5] = 4.9f;
            Data[4, 2, 0] = 19;
            Data[4, 2, 1] = 12.1f;
            Data[4, 2, 2] = 11.5f;
            Data[4, 2, 3] = 11;
            Data[4, 2, 4] = 10.1f;
            Data[4, 2, 5] = 5.2f;
            Data[4, 3, 0] = 22;
            Data[4, 3, 1] = 9.6f;
            Data[4, 3, 2] = 9.2f;
            Data[4, 3, 3] = 8.9f;
            Data[4, 3, 4] = 7.9f;
            Data[4, 3, 5] = 4.8f;
        }
    }
}
