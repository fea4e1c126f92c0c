/*
 * Builds one fixed lookup grid for TableBase. The constructor fills a 5×4×6 array of nullable
 * floats with literal values and assigns it to Data, along with a Comment string. No input is read
 * and nothing is computed, so the instance is complete as soon as construction returns. The class
 * adds no members besides the constructor.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_60PE1E5xCZ_280PAH1 : TableBase
    {
        public CoolingPowerConsumptionU_60PE1E5xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The first index picks one of five slices, each a 4×6 grid. Every one of the 120
            // cells is assigned below, so although the element type allows null, no cell is left
            // null in this table.
            float?[, ,] data = new float?[5, 4, 6];

            // Cell [i,0,0] is the only value that changes between slices: 23, 25, 27, 29 and 32
            // for i = 0 to 4. Cells [i,0,1] to [i,0,5] repeat 25, 30, 35, 40, 46 in every slice,
            // and column 0 of rows 1 to 3 repeats 16, 19, 22.
            data[ 0, 0, 0] = 23;
            data[ 0, 0, 1] = 25;
            data[ 0, 0, 2] = 30;
            data[ 0, 0, 3] = 35;
            data[ 0, 0, 4] = 40;
            data[ 0, 0, 5] = 46;
            data[ 0, 1, 0] = 16;
            // Rows 1 to 3, columns 1 to 5 hold the decimal values, and these are identical in all
            // five slices; for example, [0,1,1] and [4,1,1] are both 1.79.
            data[ 0, 1, 1] = 1.79f;
            data[ 0, 1, 2] = 1.92f;
            data[ 0, 1, 3] = 2.06f;
            // Along a row the values are not monotonic. Row 1 peaks at column 4 (2.07) and then
            // drops to 1.94, while rows 2 and 3 peak at column 3 (2.11, 2.17). Down a column they
            // rise; column 4 goes 2.07, 2.09, 2.12.
            data[ 0, 1, 4] = 2.07f;
            data[ 0, 1, 5] = 1.94f;
            data[ 0, 2, 0] = 19;
            data[ 0, 2, 1] = 1.85f;
            data[ 0, 2, 2] = 1.98f;
            data[ 0, 2, 3] = 2.11f;
            data[ 0, 2, 4] = 2.09f;
            data[ 0, 2, 5] = 1.96f;
            data[ 0, 3, 0] = 22;
            data[ 0, 3, 1] = 1.93f;
            data[ 0, 3, 2] = 2.05f;
            data[ 0, 3, 3] = 2.17f;
            data[ 0, 3, 4] = 2.12f;
            data[ 0, 3, 5] = 1.98f;
            // Slice 1 differs from slice 0 only in its corner cell, 25 instead of 23.
            data[ 1, 0, 0] = 25;
            data[ 1, 0, 1] = 25;
            data[ 1, 0, 2] = 30;
            data[ 1, 0, 3] = 35;
            data[ 1, 0, 4] = 40;
            data[ 1, 0, 5] = 46;
            data[ 1, 1, 0] = 16;
            data[ 1, 1, 1] = 1.79f;
            data[ 1, 1, 2] = 1.92f;
            data[ 1, 1, 3] = 2.06f;
            data[ 1, 1, 4] = 2.07f;
            data[ 1, 1, 5] = 1.94f;
            data[ 1, 2, 0] = 19;
            data[ 1, 2, 1] = 1.85f;
            data[ 1, 2, 2] = 1.98f;
            data[ 1, 2, 3] = 2.11f;
            data[ 1, 2, 4] = 2.09f;
            data[ 1, 2, 5] = 1.96f;
            data[ 1, 3, 0] = 22;
            data[ 1, 3, 1] = 1.93f;
            data[ 1, 3, 2] = 2.05f;
            data[ 1, 3, 3] = 2.17f;
            data[ 1, 3, 4] = 2.12f;
            data[ 1, 3, 5] = 1.98f;
            data[ 2, 0, 0] = 27;
            data[ 2, 0, 1] = 25;
            data[ 2, 0, 2] = 30;
            data[ 2, 0, 3] = 35;
            data[ 2, 0, 4] = 40;
            data[ 2, 0, 5] = 46;
            data[ 2, 1, 0] = 16;
            data[ 2, 1, 1] = 1.79f;
            data[ 2, 1, 2] = 1.92f;
            data[ 2, 1, 3] = 2.06f;
            data[ 2, 1, 4] = 2.07f;
            data[ 2, 1, 5] = 1.94f;
            data[ 2, 2, 0] = 19;
            data[ 2, 2, 1] = 1.85f;
            data[ 2, 2, 2] = 1.98f;
            data[ 2, 2, 3] = 2.11f;
            data[ 2, 2, 4] = 2.09f;
            data[ 2, 2, 5] = 1.96f;
            data[ 2, 3, 0] = 22;
            data[ 2, 3, 1] = 1.93f;
            data[ 2, 3, 2] = 2.05f;
            data[ 2, 3, 3] = 2.17f;
            data[ 2, 3, 4] = 2.12f;
            data[ 2, 3, 5] = 1.98f;
            data[ 3, 0, 0] = 29;
            data[ 3, 0, 1] = 25;
            data[ 3, 0, 2] = 30;
            data[ 3, 0, 3] = 35;
            data[ 3, 0, 4] = 40;
            data[ 3, 0, 5] = 46;
            data[ 3, 1, 0] = 16;
            data[ 3, 1, 1] = 1.79f;
            data[ 3, 1, 2] = 1.92f;
            data[ 3, 1, 3] = 2.06f;
            data[ 3, 1, 4] = 2.07f;
            data[ 3, 1, 5] = 1.94f;
            data[ 3, 2, 0] = 19;
            data[ 3, 2, 1] = 1.85f;
            data[ 3, 2, 2] = 1.98f;
            data[ 3, 2, 3] = 2.11f;
            data[ 3, 2, 4] = 2.09f;
            data[ 3, 2, 5] = 1.96f;
            data[ 3, 3, 0] = 22;
            data[ 3, 3, 1] = 1.93f;
            data[ 3, 3, 2] = 2.05f;
            data[ 3, 3, 3] = 2.17f;
            data[ 3, 3, 4] = 2.12f;
            data[ 3, 3, 5] = 1.98f;
            data[ 4, 0, 0] = 32;
            data[ 4, 0, 1] = 25;
            data[ 4, 0, 2] = 30;
            data[ 4, 0, 3] = 35;
            data[ 4, 0, 4] = 40;
            data[ 4, 0, 5] = 46;
            data[ 4, 1, 0] = 16;
            data[ 4, 1, 1] = 1.79f;
            data[ 4, 1, 2] = 1.92f;
            data[ 4, 1, 3] = 2.06f;
            data[ 4, 1, 4] = 2.07f;
            data[ 4, 1, 5] = 1.94f;
            data[ 4, 2, 0] = 19;
            data[ 4, 2, 1] = 1.85f;
            data[ 4, 2, 2] = 1.98f;
            data[ 4, 2, 3] = 2.11f;
            data[ 4, 2, 4] = 2.09f;
            data[ 4, 2, 5] = 1.96f;
            data[ 4, 3, 0] = 22;
            data[ 4, 3, 1] = 1.93f;
            data[ 4, 3, 2] = 2.05f;
            data[ 4, 3, 3] = 2.17f;
            data[ 4, 3, 4] = 2.12f;
            data[ 4, 3, 5] = 1.98f;
            // Data is assigned only after every cell is written, so it never holds a partly filled
            // grid. Because the interior repeats in all five slices, changing one value means
            // editing the same index in each slice.
            Data = data;
        }
    }
}
