/*
 * Fills a fixed three-dimensional grid of nullable floats with constant numbers and hands it to
 * the inherited Data property, along with a source note in Comment. The first index picks one of
 * five slices, and each slice is keyed by the number in its corner cell. Within a slice, row 0
 * carries column keys and column 0 carries row keys, so every value sits where a row key and a
 * column key cross. Nothing is computed, and how the grid is read is left to TableBase.
 */
namespace Vrf.Core.DataTables {
    //FROM FILE SM830211-05_captables.pdf
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_60PU1E5x2 : TableBase {
        public CoolingPowerConsumptionU_125PEY1E5_8xS_60PU1E5x2() {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The dimensions are 5 slices by 4 rows by 6 columns, which is 120 cells. The
            // constructor writes every one of them, so no nullable entry is left null. Any change
            // to a dimension has to match the index pattern used below.
            var d = new float?[5, 4, 6];
            //clT 23.00 °C
            d[0, 0, 0] = 23;
            d[0, 0, 1] = 25;
            d[0, 0, 2] = 30;
            d[0, 0, 3] = 35;
            d[0, 0, 4] = 40;
            d[0, 0, 5] = 43;
            // Rows 1 to 3 start with their row key (16, 19, 22) in column 0, followed by five
            // values lined up with the column keys above. For example, d[0,1,3] = 4.64 is the
            // entry for slice 23, row 16, column 35.
            d[0, 1, 0] = 16;
            d[0, 1, 1] = 4.02f;
            d[0, 1, 2] = 4.33f;
            d[0, 1, 3] = 4.64f;
            d[0, 1, 4] = 4.41f;
            d[0, 1, 5] = 1.66f;
            d[0, 2, 0] = 19;
            d[0, 2, 1] = 4.19f;
            d[0, 2, 2] = 4.51f;
            d[0, 2, 3] = 4.84f;
            d[0, 2, 4] = 4.6f;
            d[0, 2, 5] = 1.73f;
            d[0, 3, 0] = 22;
            d[0, 3, 1] = 4.33f;
            d[0, 3, 2] = 4.67f;
            d[0, 3, 3] = 5;
            d[0, 3, 4] = 4.75f;
            d[0, 3, 5] = 1.79f;
            //clT 25.00 °C
            d[1, 0, 0] = 25;
            d[1, 0, 1] = 25;
            d[1, 0, 2] = 30;
            d[1, 0, 3] = 35;
            d[1, 0, 4] = 40;
            d[1, 0, 5] = 43;
            d[1, 1, 0] = 16;
            d[1, 1, 1] = 4.08f;
            d[1, 1, 2] = 4.4f;
            d[1, 1, 3] = 4.72f;
            d[1, 1, 4] = 4.48f;
            d[1, 1, 5] = 1.68f;
            d[1, 2, 0] = 19;
            d[1, 2, 1] = 4.26f;
            d[1, 2, 2] = 4.59f;
            d[1, 2, 3] = 4.92f;
            d[1, 2, 4] = 4.67f;
            d[1, 2, 5] = 1.76f;
            d[1, 3, 0] = 22;
            d[1, 3, 1] = 4.41f;
            d[1, 3, 2] = 4.75f;
            d[1, 3, 3] = 5.09f;
            d[1, 3, 4] = 4.84f;
            d[1, 3, 5] = 1.82f;
            //clT 27.00 °C
            d[2, 0, 0] = 27;
            d[2, 0, 1] = 25;
            d[2, 0, 2] = 30;
            d[2, 0, 3] = 35;
            d[2, 0, 4] = 40;
            d[2, 0, 5] = 43;
            d[2, 1, 0] = 16;
            d[2, 1, 1] = 4.15f;
            d[2, 1, 2] = 4.47f;
            d[2, 1, 3] = 4.79f;
            d[2, 1, 4] = 4.55f;
            d[2, 1, 5] = 1.71f;
            d[2, 2, 0] = 19;
            d[2, 2, 1] = 4.33f;
            d[2, 2, 2] = 4.66f;
            d[2, 2, 3] = 5;
            d[2, 2, 4] = 4.75f;
            d[2, 2, 5] = 1.79f;
            d[2, 3, 0] = 22;
            d[2, 3, 1] = 4.48f;
            d[2, 3, 2] = 4.83f;
            d[2, 3, 3] = 5.17f;
            d[2, 3, 4] = 4.92f;
            d[2, 3, 5] = 1.85f;
            //clT 29.00 °C
            d[3, 0, 0] = 29;
            d[3, 0, 1] = 25;
            d[3, 0, 2] = 30;
            d[3, 0, 3] = 35;
            d[3, 0, 4] = 40;
            d[3, 0, 5] = 43;
            d[3, 1, 0] = 16;
            d[3, 1, 1] = 4.16f;
            d[3, 1, 2] = 4.48f;
            d[3, 1, 3] = 4.81f;
            d[3, 1, 4] = 4.57f;
            d[3, 1, 5] = 1.72f;
            d[3, 2, 0] = 19;
            d[3, 2, 1] = 4.34f;
            d[3, 2, 2] = 4.68f;
            d[3, 2, 3] = 5.01f;
            d[3, 2, 4] = 4.76f;
            d[3, 2, 5] = 1.79f;
            d[3, 3, 0] = 22;
            d[3, 3, 1] = 4.49f;
            d[3, 3, 2] = 4.84f;
            d[3, 3, 3] = 5.19f;
            d[3, 3, 4] = 4.93f;
            d[3, 3, 5] = 1.85f;
            //clT 32.00 °C
            d[4, 0, 0] = 32;
            d[4, 0, 1] = 25;
            d[4, 0, 2] = 30;
            d[4, 0, 3] = 35;
            d[4, 0, 4] = 40;
            d[4, 0, 5] = 43;
            d[4, 1, 0] = 16;
            d[4, 1, 1] = 4.17f;
            d[4, 1, 2] = 4.49f;
            d[4, 1, 3] = 4.82f;
            d[4, 1, 4] = 4.58f;
            d[4, 1, 5] = 1.72f;
            d[4, 2, 0] = 19;
            d[4, 2, 1] = 4.35f;
            d[4, 2, 2] = 4.69f;
            d[4, 2, 3] = 5.02f;
            d[4, 2, 4] = 4.77f;
            d[4, 2, 5] = 1.79f;
            d[4, 3, 0] = 22;
            d[4, 3, 1] = 4.5f;
            d[4, 3, 2] = 4.85f;
            d[4, 3, 3] = 5.2f;
            d[4, 3, 4] = 4.94f;
            d[4, 3, 5] = 1.86f;
            // Data gets the grid only after all 120 cells are set, and the constructor keeps no
            // other reference to d.
            Data = d;
        }
    }
}
