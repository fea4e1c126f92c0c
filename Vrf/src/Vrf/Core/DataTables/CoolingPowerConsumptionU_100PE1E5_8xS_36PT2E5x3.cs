/*
 * Fills a fixed 5 × 4 × 6 table of nullable floats and gives it to the base class through Data,
 * with a note on its source in Comment. It uses the same grid keys as the other table class here:
 * slice keys 23, 25, 27, 29, 32; column keys 25, 30, 35, 40, 46; row keys 16, 19, 22. Only the
 * fifteen value cells per slice differ. Code that reads the two tables through TableBase can
 * therefore look up the same key positions in either one.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Carries no members beyond what TableBase provides; the constructor's numbers are its whole
    /// content.
    /// </summary>
    class CoolingPowerConsumptionU_100PE1E5_8xS_36PT2E5x3 : TableBase
    {
        /// <summary>
        /// Every one of the 120 cells is written before Data is set, so no entry is left at its
        /// default null.
        /// </summary>
        public CoolingPowerConsumptionU_100PE1E5_8xS_36PT2E5x3()
        {
            // Descriptive text only; the array below does not depend on it.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Index order is [slice, row, column]. Row 0 and column 0 of each slice hold keys, not
            // values.
            float?[,,] data = new float?[5, 4, 6];

            // Key row of slice 0: slice key 23 in column 0, then the five column keys.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;
            // First value row, row key 16. Its value under column key 25 is 3.12, against 3.00 at
            // the same position in the other table.
            data[0, 1, 0] = 16;
            // The explicit cast is needed because a decimal literal is a double, and C# has no
            // implicit double-to-float? conversion.
            data[0, 1, 1] = (float?)3.12;
            data[0, 1, 2] = (float?)3.36;
            data[0, 1, 3] = (float?)3.57;
            data[0, 1, 4] = (float?)3.71;
            data[0, 1, 5] = (float?)3.03;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = (float?)3.26;
            data[0, 2, 2] = (float?)3.50;
            data[0, 2, 3] = (float?)3.72;
            data[0, 2, 4] = (float?)3.87;
            data[0, 2, 5] = (float?)3.17;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = (float?)3.37;
            data[0, 3, 2] = (float?)3.62;
            data[0, 3, 3] = (float?)3.85;
            data[0, 3, 4] = (float?)4.01;
            data[0, 3, 5] = (float?)3.28;

            // Slice key 25. Row and column keys repeat those of slice 0 so that lookups line up
            // across slices.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = (float?)3.18;
            data[1, 1, 2] = (float?)3.41;
            data[1, 1, 3] = (float?)3.63;
            data[1, 1, 4] = (float?)3.78;
            data[1, 1, 5] = (float?)3.09;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = (float?)3.31;
            data[1, 2, 2] = (float?)3.56;
            data[1, 2, 3] = (float?)3.79;
            data[1, 2, 4] = (float?)3.94;
            data[1, 2, 5] = (float?)3.22;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = (float?)3.43;
            data[1, 3, 2] = (float?)3.68;
            data[1, 3, 3] = (float?)3.92;
            data[1, 3, 4] = (float?)4.07;
            data[1, 3, 5] = (float?)3.33;

            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = (float?)3.23;
            data[2, 1, 2] = (float?)3.47;
            data[2, 1, 3] = (float?)3.69;
            data[2, 1, 4] = (float?)3.84;
            data[2, 1, 5] = (float?)3.14;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = (float?)3.37;
            data[2, 2, 2] = (float?)3.62;
            data[2, 2, 3] = (float?)3.85;
            // Worked lookup: slice key 27, row key 19, column key 40 gives [2,2,4] = 4.00.
            data[2, 2, 4] = (float?)4.00;
            data[2, 2, 5] = (float?)3.27;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = (float?)3.49;
            data[2, 3, 2] = (float?)3.74;
            data[2, 3, 3] = (float?)3.98;
            data[2, 3, 4] = (float?)4.14;
            data[2, 3, 5] = (float?)3.39;



            // Slice key 29. The blank lines before it have no effect on the contents.
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = (float?)3.24;
            data[3, 1, 2] = (float?)3.48;
            data[3, 1, 3] = (float?)3.70;
            data[3, 1, 4] = (float?)3.85;
            data[3, 1, 5] = (float?)3.15;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = (float?)3.38;
            data[3, 2, 2] = (float?)3.63;
            data[3, 2, 3] = (float?)3.86;
            data[3, 2, 4] = (float?)4.01;
            data[3, 2, 5] = (float?)3.28;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = (float?)3.49;
            data[3, 3, 2] = (float?)3.75;
            data[3, 3, 3] = (float?)3.99;
            data[3, 3, 4] = (float?)4.15;
            data[3, 3, 5] = (float?)3.39;

            // Final slice, key 32. [4,3,4] = 4.16 is the largest value set in this file.
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = (float?)3.25;
            data[4, 1, 2] = (float?)3.49;
            data[4, 1, 3] = (float?)3.71;
            data[4, 1, 4] = (float?)3.86;
            data[4, 1, 5] = (float?)3.15;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = (float?)3.39;
            data[4, 2, 2] = (float?)3.64;
            data[4, 2, 3] = (float?)3.87;
            data[4, 2, 4] = (float?)4.02;
            data[4, 2, 5] = (float?)3.29;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = (float?)3.50;
            data[4, 3, 2] = (float?)3.76;
            data[4, 3, 3] = (float?)4.00;
            data[4, 3, 4] = (float?)4.16;
            data[4, 3, 5] = (float?)3.40;

            // Assigned only after the local array is complete, so Data receives the finished table
            // in one step.
            Data = data;
        }
    }
}
