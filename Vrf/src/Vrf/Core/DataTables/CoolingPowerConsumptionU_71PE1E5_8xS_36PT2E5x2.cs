/*
 * Fills the same 5x4x6 grid layout as the neighbouring table and passes it, with its source note,
 * to the inherited Comment and Data members. Row 0 of each slab holds the slab key (23, 25, 27, 29
 * or 32) and the column keys 25 to 46. Rows 1 to 3 hold the row keys 16, 19 and 22 followed by
 * five body values. The five slabs share identical body values. Each body value here is higher
 * than the value in the same cell of CoolingPowerConsumptionU_71PE1E5_8xS_36PT1E5x2.
 */
namespace Vrf.Core.DataTables {
    class CoolingPowerConsumptionU_71PE1E5_8xS_36PT2E5x2 : TableBase {
        public CoolingPowerConsumptionU_71PE1E5_8xS_36PT2E5x2() {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indices are [slab, row, column]. All 120 cells are assigned below, so none stays
            // null.
            System.Nullable<float>[,,] data = new System.Nullable<float>[5,4,6];
            // Header of slab 0: the key 23 at [0,0,0], then the column keys at [0,0,1..5], which
            // line up with the body values below them.
            data[0,0,0] = 23;
            data[0,0,1] = 25;
            data[0,0,2] = 30;
            data[0,0,3] = 35;
            data[0,0,4] = 40;
            data[0,0,5] = 46;
            // Row key 16. For example, data[0,1,1] = 2.36 is the value for column key 25, against
            // 2.25 in the same cell of the other table. Each row peaks at column key 35, for
            // example 2.72 here.
            data[0,1,0] = 16;
            data[0,1,1] = 2.36F;
            data[0,1,2] = 2.53F;
            data[0,1,3] = 2.72F;
            data[0,1,4] = 2.7F;
            data[0,1,5] = 2.31F;
            data[0,2,0] = 19;
            data[0,2,1] = 2.45F;
            data[0,2,2] = 2.61F;
            data[0,2,3] = 2.78F;
            data[0,2,4] = 2.72F;
            data[0,2,5] = 2.34F;
            data[0,3,0] = 22;
            data[0,3,1] = 2.55F;
            data[0,3,2] = 2.71F;
            data[0,3,3] = 2.86F;
            data[0,3,4] = 2.75F;
            data[0,3,5] = 2.36F;
            // Slab 1 changes only its key, to 25. Its rows match slab 0 cell for cell, as they do
            // in every later slab.
            data[1,0,0] = 25;
            data[1,0,1] = 25;
            data[1,0,2] = 30;
            data[1,0,3] = 35;
            data[1,0,4] = 40;
            data[1,0,5] = 46;
            data[1,1,0] = 16;
            data[1,1,1] = 2.36F;
            data[1,1,2] = 2.53F;
            data[1,1,3] = 2.72F;
            data[1,1,4] = 2.7F;
            data[1,1,5] = 2.31F;
            data[1,2,0] = 19;
            data[1,2,1] = 2.45F;
            data[1,2,2] = 2.61F;
            data[1,2,3] = 2.78F;
            data[1,2,4] = 2.72F;
            data[1,2,5] = 2.34F;
            data[1,3,0] = 22;
            data[1,3,1] = 2.55F;
            data[1,3,2] = 2.71F;
            data[1,3,3] = 2.86F;
            data[1,3,4] = 2.75F;
            data[1,3,5] = 2.36F;
            data[2,0,0] = 27;
            data[2,0,1] = 25;
            data[2,0,2] = 30;
            data[2,0,3] = 35;
            data[2,0,4] = 40;
            data[2,0,5] = 46;
            data[2,1,0] = 16;
            data[2,1,1] = 2.36F;
            data[2,1,2] = 2.53F;
            data[2,1,3] = 2.72F;
            data[2,1,4] = 2.7F;
            data[2,1,5] = 2.31F;
            data[2,2,0] = 19;
            data[2,2,1] = 2.45F;
            data[2,2,2] = 2.61F;
            data[2,2,3] = 2.78F;
            data[2,2,4] = 2.72F;
            data[2,2,5] = 2.34F;
            data[2,3,0] = 22;
            data[2,3,1] = 2.55F;
            data[2,3,2] = 2.71F;
            data[2,3,3] = 2.86F;
            data[2,3,4] = 2.75F;
            data[2,3,5] = 2.36F;
            data[3,0,0] = 29;
            data[3,0,1] = 25;
            data[3,0,2] = 30;
            data[3,0,3] = 35;
            data[3,0,4] = 40;
            data[3,0,5] = 46;
            data[3,1,0] = 16;
            data[3,1,1] = 2.36F;
            data[3,1,2] = 2.53F;
            data[3,1,3] = 2.72F;
            data[3,1,4] = 2.7F;
            data[3,1,5] = 2.31F;
            data[3,2,0] = 19;
            data[3,2,1] = 2.45F;
            data[3,2,2] = 2.61F;
            data[3,2,3] = 2.78F;
            data[3,2,4] = 2.72F;
            data[3,2,5] = 2.34F;
            data[3,3,0] = 22;
            data[3,3,1] = 2.55F;
            data[3,3,2] = 2.71F;
            data[3,3,3] = 2.86F;
            data[3,3,4] = 2.75F;
            data[3,3,5] = 2.36F;
            // Final slab, key 32. Its rows match slab 0 cell for cell, as in every other slab.
            data[4,0,0] = 32;
            data[4,0,1] = 25;
            data[4,0,2] = 30;
            data[4,0,3] = 35;
            data[4,0,4] = 40;
            data[4,0,5] = 46;
            data[4,1,0] = 16;
            data[4,1,1] = 2.36F;
            data[4,1,2] = 2.53F;
            data[4,1,3] = 2.72F;
            data[4,1,4] = 2.7F;
            data[4,1,5] = 2.31F;
            data[4,2,0] = 19;
            data[4,2,1] = 2.45F;
            data[4,2,2] = 2.61F;
            data[4,2,3] = 2.78F;
            data[4,2,4] = 2.72F;
            data[4,2,5] = 2.34F;
            data[4,3,0] = 22;
            data[4,3,1] = 2.55F;
            data[4,3,2] = 2.71F;
            data[4,3,3] = 2.86F;
            data[4,3,4] = 2.75F;
            data[4,3,5] = 2.36F;
            // Publishes the completed grid through the inherited Data member once every cell is
            // filled.
            Data = data;
        }
    }
}
