/*
 * Builds the same 5 by 4 by 6 grid of nullable floats as
 * CoolingPowerConsumptionU_50PE1E5xS_50PT1E5, in the constructor, passes it to the inherited Data
 * member, and sets Comment to the same source note. Its headers match that table: [k,0,0] runs 23,
 * 25, 27, 29, 32, and row 0 columns 1 to 5 hold 25, 30, 35, 40, 46. Here too the five slices
 * differ only in [k,0,0]. Only the readings in rows 1 to 3 change, and each is larger than the
 * matching cell of that table.
 */
namespace Vrf.Core.DataTables {
    /// <summary>
    /// Keeps no fields; everything it produces goes through the inherited Comment and Data members.
    /// </summary>
    class CoolingPowerConsumptionU_50PE1E5xS_50PT2E5 : TableBase {
        public CoolingPowerConsumptionU_50PE1E5xS_50PT2E5() {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // All 120 cells are assigned below, 24 per slice, so no entry stays null.
            var data = new float?[5, 4, 6];
            // Column 0 of the header row is the slice's own value, 23 for slice 0. Columns 1 to 5
            // name the columns whose readings sit beneath them in rows 1 to 3.
            data[0, 0, 0] = 23f;
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 46f;
            // Row 1 starts with 16 and then gives five readings. For example, data[0,1,3] = 2.62
            // falls under header 35, compared with 2.26 in the same cell of the other table.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 2.19f;
            data[0, 1, 2] = 2.38f;
            data[0, 1, 3] = 2.62f;
            data[0, 1, 4] = 2.91f;
            data[0, 1, 5] = 1.91f;
            // Row 2 is keyed by 19, and row 3 below it by 22. Under every header the readings rise
            // from row 1 to row 3, for example 2.19, 2.28, 2.37 under header 25.
            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 2.28f;
            data[0, 2, 2] = 2.48f;
            data[0, 2, 3] = 2.73f;
            data[0, 2, 4] = 3.03f;
            data[0, 2, 5] = 1.99f;
            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 2.37f;
            data[0, 3, 2] = 2.58f;
            data[0, 3, 3] = 2.84f;
            data[0, 3, 4] = 3.15f;
            data[0, 3, 5] = 2.07f;

            // Slice 1 repeats slice 0 apart from its header cell [1,0,0] = 25, so the slice index
            // alone changes no reading.
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;
            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 2.19f;
            data[1, 1, 2] = 2.38f;
            data[1, 1, 3] = 2.62f;
            data[1, 1, 4] = 2.91f;
            data[1, 1, 5] = 1.91f;
            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 2.28f;
            data[1, 2, 2] = 2.48f;
            data[1, 2, 3] = 2.73f;
            data[1, 2, 4] = 3.03f;
            data[1, 2, 5] = 1.99f;
            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 2.37f;
            data[1, 3, 2] = 2.58f;
            data[1, 3, 3] = 2.84f;
            data[1, 3, 4] = 3.15f;
            data[1, 3, 5] = 2.07f;

            // Slice 2 changes only its header cell, to 27.
            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;
            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 2.19f;
            data[2, 1, 2] = 2.38f;
            data[2, 1, 3] = 2.62f;
            data[2, 1, 4] = 2.91f;
            data[2, 1, 5] = 1.91f;
            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 2.28f;
            data[2, 2, 2] = 2.48f;
            data[2, 2, 3] = 2.73f;
            data[2, 2, 4] = 3.03f;
            data[2, 2, 5] = 1.99f;
            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 2.37f;
            data[2, 3, 2] = 2.58f;
            data[2, 3, 3] = 2.84f;
            data[2, 3, 4] = 3.15f;
            data[2, 3, 5] = 2.07f;

            // Slice 3 changes only its header cell, to 29.
            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;
            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 2.19f;
            data[3, 1, 2] = 2.38f;
            data[3, 1, 3] = 2.62f;
            data[3, 1, 4] = 2.91f;
            data[3, 1, 5] = 1.91f;
            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 2.28f;
            data[3, 2, 2] = 2.48f;
            data[3, 2, 3] = 2.73f;
            data[3, 2, 4] = 3.03f;
            data[3, 2, 5] = 1.99f;
            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 2.37f;
            data[3, 3, 2] = 2.58f;
            data[3, 3, 3] = 2.84f;
            data[3, 3, 4] = 3.15f;
            data[3, 3, 5] = 2.07f;

            // Slice 4 is the last index the first dimension allows. Its header cell is 32, and
            // every reading matches slice 0.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;
            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 2.19f;
            data[4, 1, 2] = 2.38f;
            data[4, 1, 3] = 2.62f;
            data[4, 1, 4] = 2.91f;
            data[4, 1, 5] = 1.91f;
            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 2.28f;
            data[4, 2, 2] = 2.48f;
            data[4, 2, 3] = 2.73f;
            data[4, 2, 4] = 3.03f;
            data[4, 2, 5] = 1.99f;
            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 2.37f;
            data[4, 3, 2] = 2.58f;
            data[4, 3, 3] = 2.84f;
            data[4, 3, 4] = 3.15f;
            data[4, 3, 5] = 2.07f;
            // The grid is published to Data only once every cell has been written.
            Data = data;
        }
    }
}
