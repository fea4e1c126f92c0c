/*
 * Builds one fixed lookup grid of nullable floats in the constructor and hands it to the inherited
 * Data member, so the whole table exists as soon as an instance is created. The grid has five
 * slices. In each slice, row 0 is a header and rows 1 to 3 each pair a leading value with five
 * readings. The slices differ only in cell [k,0,0], which runs 23, 25, 27, 29, 32 for k = 0 to 4.
 * Every other cell repeats unchanged across all five slices.
 */
namespace Vrf.Core.DataTables {
    /// <summary>
    /// Holds no state of its own; the constructor writes only the inherited Comment and Data
    /// members.
    /// </summary>
    class CoolingPowerConsumptionU_50PE1E5xS_50PT1E5 : TableBase {
        public CoolingPowerConsumptionU_50PE1E5xS_50PT1E5() {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The grid is 5 slices by 4 rows by 6 columns, 120 cells in all. Because the element
            // type is float?, a cell left unassigned would stay null, but this constructor sets
            // all 120, 24 per slice.
            var data = new float?[5, 4, 6];
            // Column 0 of the header row holds the slice's own value, 23 here. Columns 1 to 5 hold
            // 25, 30, 35, 40 and 46 in every slice, so a column index picks the same header value
            // whichever slice is read.
            data[0, 0, 0] = 23f;
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 46f;
            // Rows 1, 2 and 3 start with 16, 19 and 22 in column 0. Columns 1 to 5 carry the
            // readings lined up under row 0's header values; for example, data[0,1,2] = 2.05 sits
            // under header 30.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 1.89f;
            data[0, 1, 2] = 2.05f;
            data[0, 1, 3] = 2.26f;
            data[0, 1, 4] = 2.5f;
            data[0, 1, 5] = 1.64f;
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 1.96f;
            data[0, 2, 2] = 2.13f;
            data[0, 2, 3] = 2.35f;
            data[0, 2, 4] = 2.61f;
            data[0, 2, 5] = 1.71f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 2.04f;
            data[0, 3, 2] = 2.22f;
            data[0, 3, 3] = 2.44f;
            data[0, 3, 4] = 2.71f;
            data[0, 3, 5] = 1.78f;

            // Slice 1 copies slice 0 cell for cell except its header cell [1,0,0] = 25, so reading
            // by slice index returns identical readings for k = 0 and k = 1.
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 1.89f;
            data[1, 1, 2] = 2.05f;
            data[1, 1, 3] = 2.26f;
            data[1, 1, 4] = 2.5f;
            data[1, 1, 5] = 1.64f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 1.96f;
            data[1, 2, 2] = 2.13f;
            data[1, 2, 3] = 2.35f;
            data[1, 2, 4] = 2.61f;
            data[1, 2, 5] = 1.71f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 2.04f;
            data[1, 3, 2] = 2.22f;
            data[1, 3, 3] = 2.44f;
            data[1, 3, 4] = 2.71f;
            data[1, 3, 5] = 1.78f;

            // Slice 2 differs from slice 0 only in its header cell, 27.
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 1.89f;
            data[2, 1, 2] = 2.05f;
            data[2, 1, 3] = 2.26f;
            data[2, 1, 4] = 2.5f;
            data[2, 1, 5] = 1.64f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 1.96f;
            data[2, 2, 2] = 2.13f;
            data[2, 2, 3] = 2.35f;
            data[2, 2, 4] = 2.61f;
            data[2, 2, 5] = 1.71f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 2.04f;
            data[2, 3, 2] = 2.22f;
            data[2, 3, 3] = 2.44f;
            data[2, 3, 4] = 2.71f;
            data[2, 3, 5] = 1.78f;

            // Slice 3 differs from slice 0 only in its header cell, 29.
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 1.89f;
            data[3, 1, 2] = 2.05f;
            data[3, 1, 3] = 2.26f;
            data[3, 1, 4] = 2.5f;
            data[3, 1, 5] = 1.64f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 1.96f;
            data[3, 2, 2] = 2.13f;
            data[3, 2, 3] = 2.35f;
            data[3, 2, 4] = 2.61f;
            data[3, 2, 5] = 1.71f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 2.04f;
            data[3, 3, 2] = 2.22f;
            data[3, 3, 3] = 2.44f;
            data[3, 3, 4] = 2.71f;
            data[3, 3, 5] = 1.78f;

            // Index 4 is the last the first dimension allows. Its header cell is 32, and its body
            // matches slice 0.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 1.89f;
            data[4, 1, 2] = 2.05f;
            data[4, 1, 3] = 2.26f;
            data[4, 1, 4] = 2.5f;
            data[4, 1, 5] = 1.64f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 1.96f;
            data[4, 2, 2] = 2.13f;
            data[4, 2, 3] = 2.35f;
            data[4, 2, 4] = 2.61f;
            data[4, 2, 5] = 1.71f;
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 2.04f;
            data[4, 3, 2] = 2.22f;
            data[4, 3, 3] = 2.44f;
            data[4, 3, 4] = 2.71f;
            data[4, 3, 5] = 1.78f;
            // Data is assigned only after every cell is filled, so it is never set to a partly
            // built grid.
            Data = data;
        }
    }
}
