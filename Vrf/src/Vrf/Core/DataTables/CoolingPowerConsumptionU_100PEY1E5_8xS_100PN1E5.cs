/*
 * Builds one fixed lookup table in memory and hands it to the TableBase members Comment and Data.
 * The data is a 5×4×6 nullable-float array made of five slabs. In each slab, row 0 holds a slab
 * key in cell 0 and five column headers in cells 1 to 5. Rows 1 to 3 each hold a row key in cell 0
 * and five body values. The constructor takes no input and only assigns constants, so every
 * instance holds the same table.
 */
using System;

namespace Vrf.Core.DataTables {
  /// <summary>
  /// The constructor is the class's only member and does all of its work by setting the inherited
  /// Comment and Data properties.
  /// </summary>
  internal class CoolingPowerConsumptionU_100PEY1E5_8xS_100PN1E5 : TableBase {
    public CoolingPowerConsumptionU_100PEY1E5_8xS_100PN1E5() {
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // The dimensions are slab (5), row (4) and cell (6). All 120 cells are assigned below, so
      // none of them stays null in this table.
      Single?[, ,] data = new Single?[5, 4, 6];
      // This is the header row of slab 0. Cell 0 is the slab key (23), and cells 1 to 5 are the
      // column headers 25, 30, 35, 40 and 43.
      data[0, 0, 0] = 23;
      data[0, 0, 1] = 25;
      data[0, 0, 2] = 30;
      data[0, 0, 3] = 35;
      data[0, 0, 4] = 40;
      data[0, 0, 5] = 43;
      // This body row has row key 16. Its five values line up with the headers in row 0, so
      // data[0,1,2] = 3.72 is the value for slab 23, row 16, column 30.
      data[0, 1, 0] = 16;
      data[0, 1, 1] = 3.45F;
      data[0, 1, 2] = 3.72F;
      data[0, 1, 3] = 3.99F;
      data[0, 1, 4] = 3.79F;
      data[0, 1, 5] = 1.42F;
      data[0, 2, 0] = 19;
      data[0, 2, 1] = 3.6F;
      data[0, 2, 2] = 3.88F;
      data[0, 2, 3] = 4.16F;
      data[0, 2, 4] = 3.95F;
      data[0, 2, 5] = 1.49F;
      data[0, 3, 0] = 22;
      data[0, 3, 1] = 3.73F;
      data[0, 3, 2] = 4.01F;
      data[0, 3, 3] = 4.3F;
      data[0, 3, 4] = 4.09F;
      data[0, 3, 5] = 1.54F;
      // Slab 1 has the same layout with slab key 25. The column headers are repeated in every slab
      // rather than stored once.
      data[1, 0, 0] = 25;
      data[1, 0, 1] = 25;
      data[1, 0, 2] = 30;
      data[1, 0, 3] = 35;
      data[1, 0, 4] = 40;
      data[1, 0, 5] = 43;
      data[1, 1, 0] = 16;
      data[1, 1, 1] = 3.51F;
      data[1, 1, 2] = 3.78F;
      data[1, 1, 3] = 4.06F;
      data[1, 1, 4] = 3.85F;
      data[1, 1, 5] = 1.45F;
      data[1, 2, 0] = 19;
      data[1, 2, 1] = 3.66F;
      data[1, 2, 2] = 3.95F;
      data[1, 2, 3] = 4.23F;
      data[1, 2, 4] = 4.02F;
      data[1, 2, 5] = 1.51F;
      data[1, 3, 0] = 22;
      data[1, 3, 1] = 3.79F;
      data[1, 3, 2] = 4.08F;
      data[1, 3, 3] = 4.38F;
      data[1, 3, 4] = 4.16F;
      data[1, 3, 5] = 1.56F;
      data[2, 0, 0] = 27;
      data[2, 0, 1] = 25;
      data[2, 0, 2] = 30;
      data[2, 0, 3] = 35;
      data[2, 0, 4] = 40;
      data[2, 0, 5] = 43;
      data[2, 1, 0] = 16;
      data[2, 1, 1] = 3.57F;
      data[2, 1, 2] = 3.85F;
      data[2, 1, 3] = 4.12F;
      data[2, 1, 4] = 3.92F;
      data[2, 1, 5] = 1.47F;
      data[2, 2, 0] = 19;
      data[2, 2, 1] = 3.72F;
      data[2, 2, 2] = 4.01F;
      data[2, 2, 3] = 4.3F;
      data[2, 2, 4] = 4.09F;
      data[2, 2, 5] = 1.54F;
      data[2, 3, 0] = 22;
      data[2, 3, 1] = 3.85F;
      data[2, 3, 2] = 4.15F;
      data[2, 3, 3] = 4.45F;
      data[2, 3, 4] = 4.23F;
      data[2, 3, 5] = 1.59F;
      // The slab keys rise 23, 25, 27, 29, 32, and the row keys are 16, 19, 22 in every slab.
      data[3, 0, 0] = 29;
      data[3, 0, 1] = 25;
      data[3, 0, 2] = 30;
      data[3, 0, 3] = 35;
      data[3, 0, 4] = 40;
      data[3, 0, 5] = 43;
      data[3, 1, 0] = 16;
      data[3, 1, 1] = 3.58F;
      data[3, 1, 2] = 3.86F;
      data[3, 1, 3] = 4.13F;
      data[3, 1, 4] = 3.93F;
      data[3, 1, 5] = 1.48F;
      data[3, 2, 0] = 19;
      data[3, 2, 1] = 3.73F;
      data[3, 2, 2] = 4.02F;
      data[3, 2, 3] = 4.31F;
      data[3, 2, 4] = 4.1F;
      data[3, 2, 5] = 1.54F;
      data[3, 3, 0] = 22;
      data[3, 3, 1] = 3.86F;
      data[3, 3, 2] = 4.16F;
      data[3, 3, 3] = 4.46F;
      data[3, 3, 4] = 4.24F;
      data[3, 3, 5] = 1.59F;
      // This is the last slab, with key 32. Its body values differ from slab 29's by about 0.01,
      // for example 3.59 against 3.58 at row 16, column 25.
      data[4, 0, 0] = 32;
      data[4, 0, 1] = 25;
      data[4, 0, 2] = 30;
      data[4, 0, 3] = 35;
      data[4, 0, 4] = 40;
      data[4, 0, 5] = 43;
      data[4, 1, 0] = 16;
      data[4, 1, 1] = 3.59F;
      data[4, 1, 2] = 3.86F;
      data[4, 1, 3] = 4.14F;
      data[4, 1, 4] = 3.94F;
      data[4, 1, 5] = 1.48F;
      data[4, 2, 0] = 19;
      data[4, 2, 1] = 3.74F;
      data[4, 2, 2] = 4.03F;
      data[4, 2, 3] = 4.32F;
      data[4, 2, 4] = 4.11F;
      data[4, 2, 5] = 1.54F;
      data[4, 3, 0] = 22;
      data[4, 3, 1] = 3.87F;
      data[4, 3, 2] = 4.17F;
      data[4, 3, 3] = 4.47F;
      data[4, 3, 4] = 4.25F;
      data[4, 3, 5] = 1.6F;
      // Data is set only after every cell is filled, so the base class never sees a partly built
      // array.
      Data = data;
    }
  }
}
