
/*
 * Fills one fixed 5 by 4 by 6 table of nullable floats in the constructor, sets the source label
 * in Comment, and passes the array to the inherited Data property. Its layout is the same as
 * CoolingPowerConsumptionU_71PE1E5_8xS_71PT2E5: the same slice corners, the same row 0 values and
 * the same column 0 values. Only the two-decimal body differs, and here it is lower in every cell,
 * for example 2.25 against 2.36 at [0,1,1]. Within this class, the five slices share the same
 * body.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_71PE1E5_8xS_71PU1E5 : TableBase
    {
        /// <summary>
        /// Each construction writes all 120 cells, so Data never holds a null element.
        /// </summary>
        public CoolingPowerConsumptionU_71PE1E5_8xS_71PU1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The array shape matches the sibling table. That keeps cell [i,r,c] in one table
            // lined up with the same cell in the other.
            var data = new float?[5, 4, 6];

            // The per-slice corner value is 23 here and rises to 25, 27, 29 and 32 in later
            // slices.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // Row 1 begins with 16 in column 0. Its body rises from 2.25 to 2.59 by column 3, then
            // falls to 2.2 in column 5.
            data[0, 1, 0] = 16;
            data[0, 1, 1] = 2.25f;
            data[0, 1, 2] = 2.41f;
            data[0, 1, 3] = 2.59f;
            data[0, 1, 4] = 2.57f;
            data[0, 1, 5] = 2.2f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 2.33f;
            data[0, 2, 2] = 2.49f;
            data[0, 2, 3] = 2.65f;
            data[0, 2, 4] = 2.6f;
            data[0, 2, 5] = 2.23f;
            // Row 3 holds the largest figures in the body, peaking at 2.73 in column 3.
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 2.44f;
            data[0, 3, 2] = 2.58f;
            data[0, 3, 3] = 2.73f;
            data[0, 3, 4] = 2.62f;
            data[0, 3, 5] = 2.25f;

            // Slice 1 repeats slice 0 apart from its corner of 25. Editing one body value means
            // editing it in all five slices to keep them matched.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 2.25f;
            data[1, 1, 2] = 2.41f;
            data[1, 1, 3] = 2.59f;
            data[1, 1, 4] = 2.57f;
            data[1, 1, 5] = 2.2f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 2.33f;
            data[1, 2, 2] = 2.49f;
            data[1, 2, 3] = 2.65f;
            data[1, 2, 4] = 2.6f;
            data[1, 2, 5] = 2.23f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 2.44f;
            data[1, 3, 2] = 2.58f;
            data[1, 3, 3] = 2.73f;
            data[1, 3, 4] = 2.62f;
            data[1, 3, 5] = 2.25f;

            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 2.25f;
            data[2, 1, 2] = 2.41f;
            data[2, 1, 3] = 2.59f;
            data[2, 1, 4] = 2.57f;
            data[2, 1, 5] = 2.2f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 2.33f;
            data[2, 2, 2] = 2.49f;
            data[2, 2, 3] = 2.65f;
            data[2, 2, 4] = 2.6f;
            data[2, 2, 5] = 2.23f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 2.44f;
            data[2, 3, 2] = 2.58f;
            data[2, 3, 3] = 2.73f;
            data[2, 3, 4] = 2.62f;
            data[2, 3, 5] = 2.25f;

            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 2.25f;
            data[3, 1, 2] = 2.41f;
            data[3, 1, 3] = 2.59f;
            data[3, 1, 4] = 2.57f;
            data[3, 1, 5] = 2.2f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 2.33f;
            data[3, 2, 2] = 2.49f;
            data[3, 2, 3] = 2.65f;
            data[3, 2, 4] = 2.6f;
            data[3, 2, 5] = 2.23f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 2.44f;
            data[3, 3, 2] = 2.58f;
            data[3, 3, 3] = 2.73f;
            data[3, 3, 4] = 2.62f;
            data[3, 3, 5] = 2.25f;

            // This is the last slice, index 4. A sixth slice would need the first dimension raised
            // from 5.
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 2.25f;
            data[4, 1, 2] = 2.41f;
            data[4, 1, 3] = 2.59f;
            data[4, 1, 4] = 2.57f;
            data[4, 1, 5] = 2.2f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 2.33f;
            data[4, 2, 2] = 2.49f;
            data[4, 2, 3] = 2.65f;
            data[4, 2, 4] = 2.6f;
            data[4, 2, 5] = 2.23f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 2.44f;
            data[4, 3, 2] = 2.58f;
            data[4, 3, 3] = 2.73f;
            data[4, 3, 4] = 2.62f;
            data[4, 3, 5] = 2.25f;

            // Data is assigned after the whole body is written, so the table is complete once
            // construction finishes.
            Data = data;
        }
    }
}
