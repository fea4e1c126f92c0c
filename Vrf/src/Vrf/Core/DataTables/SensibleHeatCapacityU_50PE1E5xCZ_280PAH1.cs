/*
 * Builds a fixed 5×4×6 grid of nullable floats in the constructor and hands it to TableBase
 * through the Data property, together with a Comment string. All five slices share one layout.
 * Cell [i,0,0] holds a number that rises from slice to slice (23, 25, 27, 29, 32). The rest of row
 * 0 holds 25, 30, 35, 40, 46, and column 0 of rows 1 to 3 holds 16, 19, 22. The remaining 15 cells
 * of each slice hold the table values.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_50PE1E5xCZ_280PAH1 : TableBase
    {
        public SensibleHeatCapacityU_50PE1E5xCZ_280PAH1()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // All 120 cells are assigned below, so no element stays null. Whole numbers need no
            // suffix because int converts implicitly to float?, while decimals carry f because a
            // double literal does not convert.
            float?[, ,] data = new float?[5, 4, 6];
            data[0, 0, 0] = 23;	data[0, 0, 1] = 25;	data[0, 0, 2] = 30;	data[0, 0, 3] = 35;	data[0, 0, 4] = 40;	data[0, 0, 5] = 46;
            // Within each of rows 1 to 3 the values never rise from left to right. As a worked
            // lookup, data[2, 2, 3] is 4.2: the slice with corner 27, the row starting 19, and the
            // column headed 35 in row 0.
            data[0, 1, 0] = 16;	data[0, 1, 1] = 4.3f;	data[0, 1, 2] = 4.2f;	data[0, 1, 3] = 4f;	data[0, 1, 4] = 3.9f;	data[0, 1, 5] = 3.4f;
            data[0, 2, 0] = 19;	data[0, 2, 1] = 3.3f;	data[0, 2, 2] = 3.2f;	data[0, 2, 3] = 3f;	data[0, 2, 4] = 2.9f;	data[0, 2, 5] = 2.5f;
            data[0, 3, 0] = 22;	data[0, 3, 1] = 2.4f;	data[0, 3, 2] = 2.2f;	data[0, 3, 3] = 2f;	data[0, 3, 4] = 2f;	data[0, 3, 5] = 1.5f;
            data[1, 0, 0] = 25;	data[1, 0, 1] = 25;	data[1, 0, 2] = 30;	data[1, 0, 3] = 35;	data[1, 0, 4] = 40;	data[1, 0, 5] = 46;
            data[1, 1, 0] = 16;	data[1, 1, 1] = 5f;	data[1, 1, 2] = 4.8f;	data[1, 1, 3] = 4.6f;	data[1, 1, 4] = 4.5f;	data[1, 1, 5] = 3.9f;
            data[1, 2, 0] = 19;	data[1, 2, 1] = 3.9f;	data[1, 2, 2] = 3.8f;	data[1, 2, 3] = 3.6f;	data[1, 2, 4] = 3.5f;	data[1, 2, 5] = 3.1f;
            data[1, 3, 0] = 22;	data[1, 3, 1] = 3f;	data[1, 3, 2] = 2.8f;	data[1, 3, 3] = 2.6f;	data[1, 3, 4] = 2.6f;	data[1, 3, 5] = 2.1f;
            data[2, 0, 0] = 27;	data[2, 0, 1] = 25;	data[2, 0, 2] = 30;	data[2, 0, 3] = 35;	data[2, 0, 4] = 40;	data[2, 0, 5] = 46;
            data[2, 1, 0] = 16;	data[2, 1, 1] = 5.6f;	data[2, 1, 2] = 5.4f;	data[2, 1, 3] = 5.2f;	data[2, 1, 4] = 5f;	data[2, 1, 5] = 3.9f;
            data[2, 2, 0] = 19;	data[2, 2, 1] = 4.6f;	data[2, 2, 2] = 4.4f;	data[2, 2, 3] = 4.2f;	data[2, 2, 4] = 4.1f;	data[2, 2, 5] = 3.7f;
            data[2, 3, 0] = 22;	data[2, 3, 1] = 3.6f;	data[2, 3, 2] = 3.4f;	data[2, 3, 3] = 3.2f;	data[2, 3, 4] = 3.2f;	data[2, 3, 5] = 2.7f;
            data[3, 0, 0] = 29;	data[3, 0, 1] = 25;	data[3, 0, 2] = 30;	data[3, 0, 3] = 35;	data[3, 0, 4] = 40;	data[3, 0, 5] = 46;
            data[3, 1, 0] = 16;	data[3, 1, 1] = 5.9f;	data[3, 1, 2] = 5.6f;	data[3, 1, 3] = 5.2f;	data[3, 1, 4] = 5f;	data[3, 1, 5] = 3.9f;
            data[3, 2, 0] = 19;	data[3, 2, 1] = 5.1f;	data[3, 2, 2] = 5f;	data[3, 2, 3] = 4.8f;	data[3, 2, 4] = 4.7f;	data[3, 2, 5] = 4.2f;
            data[3, 3, 0] = 22;	data[3, 3, 1] = 4.2f;	data[3, 3, 2] = 4f;	data[3, 3, 3] = 3.8f;	data[3, 3, 4] = 3.8f;	data[3, 3, 5] = 3.3f;
            // The 15 values of slice 4 repeat slice 3 exactly, so only the corner cell 32 sets it
            // apart. From slice 1 onward, row 1 always ends in 3.9.
            data[4, 0, 0] = 32;	data[4, 0, 1] = 25;	data[4, 0, 2] = 30;	data[4, 0, 3] = 35;	data[4, 0, 4] = 40;	data[4, 0, 5] = 46;
            data[4, 1, 0] = 16;	data[4, 1, 1] = 5.9f;	data[4, 1, 2] = 5.6f;	data[4, 1, 3] = 5.2f;	data[4, 1, 4] = 5f;	data[4, 1, 5] = 3.9f;
            data[4, 2, 0] = 19;	data[4, 2, 1] = 5.1f;	data[4, 2, 2] = 5f;	data[4, 2, 3] = 4.8f;	data[4, 2, 4] = 4.7f;	data[4, 2, 5] = 4.2f;
            data[4, 3, 0] = 22;	data[4, 3, 1] = 4.2f;	data[4, 3, 2] = 4f;	data[4, 3, 3] = 3.8f;	data[4, 3, 4] = 3.8f;	data[4, 3, 5] = 3.3f;
            // Data is assigned only once every cell is filled, so a partly built table is never
            // handed over.
            this.Data = data;
        }
    }
}
