/*
 * Fills a fixed 5×4×6 nullable-float table and stores it through the inherited Comment and Data
 * members. The layout matches the companion table: each slab's row 0 carries the slab key and five
 * column headers, and rows 1 to 3 carry a row key and five values. The slab, row and column keys
 * are identical to the companion table's. Only the body values differ, running slightly lower; for
 * example, slab 23, row 16, column 25 is 3.37 here against 3.45 there.
 */
using System;

namespace Vrf.Core.DataTables {
  /// <summary>
  /// All of the class's behavior is in its parameterless constructor, which assigns constants and
  /// then publishes them through Data.
  /// </summary>
  internal class CoolingPowerConsumptionU_100PEY1E5_8xS_100PT1E5 : TableBase {
    public CoolingPowerConsumptionU_100PEY1E5_8xS_100PT1E5() {
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // Index order is slab, row, cell. Each of the 120 positions gets a value, so nothing in this
      // table is left null.
      Single?[, ,] data = new Single?[5, 4, 6];
      // Slab 0 header row: cell 0 is slab key 23, and cells 1 to 5 are the column headers 25, 30,
      // 35, 40 and 43.
      data[0, 0, 0] = 23;
      data[0, 0, 1] = 25;
      data[0, 0, 2] = 30;
      data[0, 0, 3] = 35;
      data[0, 0, 4] = 40;
      data[0, 0, 5] = 43;
      // Row key 16 sits in cell 0. The following five values match the header columns by position,
      // so data[0,1,3] = 3.9 belongs to column 35.
      data[0, 1, 0] = 16;
      data[0, 1, 1] = 3.37F;
      data[0, 1, 2] = 3.63F;
      data[0, 1, 3] = 3.9F;
      data[0, 1, 4] = 3.7F;
      data[0, 1, 5] = 1.39F;
      data[0, 2, 0] = 19;
      data[0, 2, 1] = 3.52F;
      data[0, 2, 2] = 3.79F;
      data[0, 2, 3] = 4.06F;
      data[0, 2, 4] = 3.86F;
      data[0, 2, 5] = 1.45F;
      data[0, 3, 0] = 22;
      data[0, 3, 1] = 3.64F;
      data[0, 3, 2] = 3.92F;
      data[0, 3, 3] = 4.2F;
      data[0, 3, 4] = 3.99F;
      data[0, 3, 5] = 1.5F;
      data[1, 0, 0] = 25;
      data[1, 0, 1] = 25;
      data[1, 0, 2] = 30;
      data[1, 0, 3] = 35;
      data[1, 0, 4] = 40;
      data[1, 0, 5] = 43;
      data[1, 1, 0] = 16;
      data[1, 1, 1] = 3.43F;
      data[1, 1, 2] = 3.7F;
      data[1, 1, 3] = 3.96F;
      data[1, 1, 4] = 3.76F;
      data[1, 1, 5] = 1.41F;
      data[1, 2, 0] = 19;
      data[1, 2, 1] = 3.58F;
      data[1, 2, 2] = 3.85F;
      data[1, 2, 3] = 4.13F;
      data[1, 2, 4] = 3.93F;
      data[1, 2, 5] = 1.47F;
      data[1, 3, 0] = 22;
      data[1, 3, 1] = 3.7F;
      data[1, 3, 2] = 3.99F;
      data[1, 3, 3] = 4.27F;
      data[1, 3, 4] = 4.06F;
      data[1, 3, 5] = 1.53F;
      // Slab 2 uses key 27. Every slab begins with a full copy of the column header row.
      data[2, 0, 0] = 27;
      data[2, 0, 1] = 25;
      data[2, 0, 2] = 30;
      data[2, 0, 3] = 35;
      data[2, 0, 4] = 40;
      data[2, 0, 5] = 43;
      data[2, 1, 0] = 16;
      data[2, 1, 1] = 3.49F;
      data[2, 1, 2] = 3.76F;
      data[2, 1, 3] = 4.03F;
      data[2, 1, 4] = 3.83F;
      data[2, 1, 5] = 1.44F;
      data[2, 2, 0] = 19;
      data[2, 2, 1] = 3.64F;
      data[2, 2, 2] = 3.92F;
      data[2, 2, 3] = 4.2F;
      data[2, 2, 4] = 3.99F;
      data[2, 2, 5] = 1.5F;
      data[2, 3, 0] = 22;
      data[2, 3, 1] = 3.76F;
      data[2, 3, 2] = 4.05F;
      data[2, 3, 3] = 4.35F;
      data[2, 3, 4] = 4.13F;
      data[2, 3, 5] = 1.55F;
      data[3, 0, 0] = 29;
      data[3, 0, 1] = 25;
      data[3, 0, 2] = 30;
      data[3, 0, 3] = 35;
      data[3, 0, 4] = 40;
      data[3, 0, 5] = 43;
      data[3, 1, 0] = 16;
      data[3, 1, 1] = 3.5F;
      data[3, 1, 2] = 3.77F;
      data[3, 1, 3] = 4.04F;
      data[3, 1, 4] = 3.84F;
      data[3, 1, 5] = 1.44F;
      data[3, 2, 0] = 19;
      data[3, 2, 1] = 3.65F;
      data[3, 2, 2] = 3.93F;
      data[3, 2, 3] = 4.21F;
      // 4F here is simply the value 4.00 at slab 29, row 19, column 40.
      data[3, 2, 4] = 4F;
      data[3, 2, 5] = 1.5F;
      data[3, 3, 0] = 22;
      data[3, 3, 1] = 3.77F;
      data[3, 3, 2] = 4.06F;
      data[3, 3, 3] = 4.36F;
      data[3, 3, 4] = 4.14F;
      data[3, 3, 5] = 1.56F;
      // This is the last slab, with key 32. Its row 16 values 3.5, 3.78, 4.05, 3.84, 1.44 are
      // nearly the same as slab 29's.
      data[4, 0, 0] = 32;
      data[4, 0, 1] = 25;
      data[4, 0, 2] = 30;
      data[4, 0, 3] = 35;
      data[4, 0, 4] = 40;
      data[4, 0, 5] = 43;
      data[4, 1, 0] = 16;
      data[4, 1, 1] = 3.5F;
      data[4, 1, 2] = 3.78F;
      data[4, 1, 3] = 4.05F;
      data[4, 1, 4] = 3.84F;
      data[4, 1, 5] = 1.44F;
      data[4, 2, 0] = 19;
      data[4, 2, 1] = 3.65F;
      data[4, 2, 2] = 3.94F;
      data[4, 2, 3] = 4.22F;
      data[4, 2, 4] = 4.01F;
      data[4, 2, 5] = 1.51F;
      data[4, 3, 0] = 22;
      data[4, 3, 1] = 3.78F;
      data[4, 3, 2] = 4.07F;
      data[4, 3, 3] = 4.37F;
      data[4, 3, 4] = 4.15F;
      data[4, 3, 5] = 1.56F;
      // The finished array is assigned in one step at the end, after every value is in place.
      Data = data;
    }
  }
}
