/*
 * Builds a fixed three-dimensional grid of nullable floats and hands it, with a source note, to
 * the inherited TableBase members Comment and Data. The grid is five slabs of four rows by six
 * columns. In each slab, row 0 holds a slab key in column 0 and five column keys (25, 30, 35, 40,
 * 46) in columns 1 to 5. Rows 1 to 3 hold a row key (16, 19, 22) in column 0 and five body values.
 * All slabs repeat the same column keys, row keys and body values, and differ only in their slab
 * key.
 */
namespace Vrf.Core.DataTables {
    class CoolingPowerConsumptionU_71PE1E5_8xS_36PT1E5x2 : TableBase {
        public CoolingPowerConsumptionU_71PE1E5_8xS_36PT1E5x2() {
            // Records the document the grid's numbers were taken from; it is only a text note and
            // takes no part in the numbers.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indices are [slab, row, column]. The 5x4x6 = 120 cells start as null, and every one
            // is assigned below, so no null reaches Data.
            System.Nullable<float>[,,] data = new System.Nullable<float>[5,4,6];
            // Header row of slab 0: [0,0,0] = 23 is the slab key, and [0,0,1..5] are the column
            // keys that the body cells in columns 1 to 5 sit under.
            data[0,0,0] = 23;
            data[0,0,1] = 25;
            data[0,0,2] = 30;
            data[0,0,3] = 35;
            data[0,0,4] = 40;
            data[0,0,5] = 46;
            // Body row keyed 16. For example, data[0,1,3] = 2.59 is the value at row key 16 and
            // column key 35. Along each body row, values rise up to column key 35 and fall after
            // it; down each column they grow with the row key.
            data[0,1,0] = 16;
            data[0,1,1] = 2.25F;
            data[0,1,2] = 2.41F;
            data[0,1,3] = 2.59F;
            data[0,1,4] = 2.57F;
            data[0,1,5] = 2.2F;
            data[0,2,0] = 19;
            data[0,2,1] = 2.33F;
            data[0,2,2] = 2.49F;
            data[0,2,3] = 2.65F;
            data[0,2,4] = 2.6F;
            data[0,2,5] = 2.23F;
            data[0,3,0] = 22;
            data[0,3,1] = 2.44F;
            data[0,3,2] = 2.58F;
            data[0,3,3] = 2.73F;
            data[0,3,4] = 2.62F;
            data[0,3,5] = 2.25F;
            // Slab 1 differs from slab 0 only in its key, 25, at [1,0,0]. Every other cell repeats
            // slab 0, so the body values do not change with the slab key.
            data[1,0,0] = 25;
            data[1,0,1] = 25;
            data[1,0,2] = 30;
            data[1,0,3] = 35;
            data[1,0,4] = 40;
            data[1,0,5] = 46;
            data[1,1,0] = 16;
            data[1,1,1] = 2.25F;
            data[1,1,2] = 2.41F;
            data[1,1,3] = 2.59F;
            data[1,1,4] = 2.57F;
            data[1,1,5] = 2.2F;
            data[1,2,0] = 19;
            data[1,2,1] = 2.33F;
            data[1,2,2] = 2.49F;
            data[1,2,3] = 2.65F;
            data[1,2,4] = 2.6F;
            data[1,2,5] = 2.23F;
            data[1,3,0] = 22;
            data[1,3,1] = 2.44F;
            data[1,3,2] = 2.58F;
            data[1,3,3] = 2.73F;
            data[1,3,4] = 2.62F;
            data[1,3,5] = 2.25F;
            data[2,0,0] = 27;
            data[2,0,1] = 25;
            data[2,0,2] = 30;
            data[2,0,3] = 35;
            data[2,0,4] = 40;
            data[2,0,5] = 46;
            data[2,1,0] = 16;
            data[2,1,1] = 2.25F;
            data[2,1,2] = 2.41F;
            data[2,1,3] = 2.59F;
            data[2,1,4] = 2.57F;
            data[2,1,5] = 2.2F;
            data[2,2,0] = 19;
            data[2,2,1] = 2.33F;
            data[2,2,2] = 2.49F;
            data[2,2,3] = 2.65F;
            data[2,2,4] = 2.6F;
            data[2,2,5] = 2.23F;
            data[2,3,0] = 22;
            data[2,3,1] = 2.44F;
            data[2,3,2] = 2.58F;
            data[2,3,3] = 2.73F;
            data[2,3,4] = 2.62F;
            data[2,3,5] = 2.25F;
            data[3,0,0] = 29;
            data[3,0,1] = 25;
            data[3,0,2] = 30;
            data[3,0,3] = 35;
            data[3,0,4] = 40;
            data[3,0,5] = 46;
            data[3,1,0] = 16;
            data[3,1,1] = 2.25F;
            data[3,1,2] = 2.41F;
            data[3,1,3] = 2.59F;
            data[3,1,4] = 2.57F;
            data[3,1,5] = 2.2F;
            data[3,2,0] = 19;
            data[3,2,1] = 2.33F;
            data[3,2,2] = 2.49F;
            data[3,2,3] = 2.65F;
            data[3,2,4] = 2.6F;
            data[3,2,5] = 2.23F;
            data[3,3,0] = 22;
            data[3,3,1] = 2.44F;
            data[3,3,2] = 2.58F;
            data[3,3,3] = 2.73F;
            data[3,3,4] = 2.62F;
            data[3,3,5] = 2.25F;
            // Last slab, key 32. The slab keys run 23, 25, 27, 29, 32: they rise, but the steps
            // are not even, since the last step is 3.
            data[4,0,0] = 32;
            data[4,0,1] = 25;
            data[4,0,2] = 30;
            data[4,0,3] = 35;
            data[4,0,4] = 40;
            data[4,0,5] = 46;
            data[4,1,0] = 16;
            data[4,1,1] = 2.25F;
            data[4,1,2] = 2.41F;
            data[4,1,3] = 2.59F;
            data[4,1,4] = 2.57F;
            data[4,1,5] = 2.2F;
            data[4,2,0] = 19;
            data[4,2,1] = 2.33F;
            data[4,2,2] = 2.49F;
            data[4,2,3] = 2.65F;
            data[4,2,4] = 2.6F;
            data[4,2,5] = 2.23F;
            data[4,3,0] = 22;
            data[4,3,1] = 2.44F;
            data[4,3,2] = 2.58F;
            data[4,3,3] = 2.73F;
            data[4,3,4] = 2.62F;
            data[4,3,5] = 2.25F;
            // Hands the grid to the inherited Data member only after all 120 cells have been set.
            Data = data;
        }
    }
}
