/*
 * Builds a fixed lookup table by filling a 5×4×6 grid of nullable floats with literal values and
 * handing it to the base class through Data, with Comment naming the source it was copied from.
 * Each of the five outer slices has the same layout. Row 0 holds a slice key in column 0 and five
 * column headings in columns 1 to 5. Rows 1 to 3 each hold a row key in column 0 followed by five
 * readings.
 */
#region


#endregion

namespace Vrf.Core.DataTables {
  /// <summary>
  /// Keeps no state of its own; everything it carries is set on the inherited Comment and Data
  /// members during construction.
  /// </summary>
  internal class CoolingPowerConsumptionU_60PEY1E5xS_60PN1E5 : TableBase {
    public CoolingPowerConsumptionU_60PEY1E5xS_60PN1E5()
    {
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // Indices are slice, row, column; adding a heading or reading means growing the matching
      // dimension and filling every new cell.
      float?[,,] xValues = new float?[5,4,6];

      // Slice keys rise 23, 25, 27, 29, 32 across the five slices, while the column headings 25 to
      // 43 repeat unchanged in each.
      xValues[0,0,0] = 23f;
      xValues[0,0,1] = 25f;
      xValues[0,0,2] = 30f;
      xValues[0,0,3] = 35f;
      xValues[0,0,4] = 40f;
      xValues[0,0,5] = 43f;
      // Row keys 16, 19 and 22 repeat in every slice, and the readings under them are identical in
      // all five slices. For example, [2,2,3] is slice key 27, row key 19, column heading 35,
      // giving 2.94.
      xValues[0,1,0] = 16f;
      xValues[0,1,1] = 2.37f;
      xValues[0,1,2] = 2.6f;
      xValues[0,1,3] = 2.82f;
      xValues[0,1,4] = 2.48f;
      xValues[0,1,5] = 2.26f;
      xValues[0,2,0] = 19f;
      xValues[0,2,1] = 2.47f;
      xValues[0,2,2] = 2.7f;
      xValues[0,2,3] = 2.94f;
      xValues[0,2,4] = 2.59f;
      xValues[0,2,5] = 2.36f;
      xValues[0,3,0] = 22f;
      xValues[0,3,1] = 2.57f;
      xValues[0,3,2] = 2.81f;
      xValues[0,3,3] = 3.06f;
      xValues[0,3,4] = 2.69f;
      xValues[0,3,5] = 2.45f;
      xValues[1,0,0] = 25f;
      xValues[1,0,1] = 25f;
      xValues[1,0,2] = 30f;
      xValues[1,0,3] = 35f;
      xValues[1,0,4] = 40f;
      xValues[1,0,5] = 43f;
      xValues[1,1,0] = 16f;
      xValues[1,1,1] = 2.37f;
      xValues[1,1,2] = 2.6f;
      xValues[1,1,3] = 2.82f;
      xValues[1,1,4] = 2.48f;
      xValues[1,1,5] = 2.26f;
      xValues[1,2,0] = 19f;
      xValues[1,2,1] = 2.47f;
      xValues[1,2,2] = 2.7f;
      xValues[1,2,3] = 2.94f;
      xValues[1,2,4] = 2.59f;
      xValues[1,2,5] = 2.36f;
      xValues[1,3,0] = 22f;
      xValues[1,3,1] = 2.57f;
      xValues[1,3,2] = 2.81f;
      xValues[1,3,3] = 3.06f;
      xValues[1,3,4] = 2.69f;
      xValues[1,3,5] = 2.45f;
      xValues[2,0,0] = 27f;
      xValues[2,0,1] = 25f;
      xValues[2,0,2] = 30f;
      xValues[2,0,3] = 35f;
      xValues[2,0,4] = 40f;
      xValues[2,0,5] = 43f;
      xValues[2,1,0] = 16f;
      xValues[2,1,1] = 2.37f;
      xValues[2,1,2] = 2.6f;
      xValues[2,1,3] = 2.82f;
      xValues[2,1,4] = 2.48f;
      xValues[2,1,5] = 2.26f;
      xValues[2,2,0] = 19f;
      xValues[2,2,1] = 2.47f;
      xValues[2,2,2] = 2.7f;
      xValues[2,2,3] = 2.94f;
      xValues[2,2,4] = 2.59f;
      xValues[2,2,5] = 2.36f;
      xValues[2,3,0] = 22f;
      xValues[2,3,1] = 2.57f;
      xValues[2,3,2] = 2.81f;
      xValues[2,3,3] = 3.06f;
      xValues[2,3,4] = 2.69f;
      xValues[2,3,5] = 2.45f;
      xValues[3,0,0] = 29f;
      xValues[3,0,1] = 25f;
      xValues[3,0,2] = 30f;
      xValues[3,0,3] = 35f;
      xValues[3,0,4] = 40f;
      xValues[3,0,5] = 43f;
      xValues[3,1,0] = 16f;
      xValues[3,1,1] = 2.37f;
      xValues[3,1,2] = 2.6f;
      xValues[3,1,3] = 2.82f;
      xValues[3,1,4] = 2.48f;
      xValues[3,1,5] = 2.26f;
      xValues[3,2,0] = 19f;
      xValues[3,2,1] = 2.47f;
      xValues[3,2,2] = 2.7f;
      xValues[3,2,3] = 2.94f;
      xValues[3,2,4] = 2.59f;
      xValues[3,2,5] = 2.36f;
      xValues[3,3,0] = 22f;
      xValues[3,3,1] = 2.57f;
      xValues[3,3,2] = 2.81f;
      xValues[3,3,3] = 3.06f;
      xValues[3,3,4] = 2.69f;
      xValues[3,3,5] = 2.45f;
      xValues[4,0,0] = 32f;
      xValues[4,0,1] = 25f;
      xValues[4,0,2] = 30f;
      xValues[4,0,3] = 35f;
      xValues[4,0,4] = 40f;
      xValues[4,0,5] = 43f;
      xValues[4,1,0] = 16f;
      xValues[4,1,1] = 2.37f;
      xValues[4,1,2] = 2.6f;
      xValues[4,1,3] = 2.82f;
      xValues[4,1,4] = 2.48f;
      xValues[4,1,5] = 2.26f;
      xValues[4,2,0] = 19f;
      xValues[4,2,1] = 2.47f;
      xValues[4,2,2] = 2.7f;
      xValues[4,2,3] = 2.94f;
      xValues[4,2,4] = 2.59f;
      xValues[4,2,5] = 2.36f;
      // Final row of the final slice; after it all 120 cells from [0,0,0] to [4,3,5] hold a value,
      // so none stays null.
      xValues[4,3,0] = 22f;
      xValues[4,3,1] = 2.57f;
      xValues[4,3,2] = 2.81f;
      xValues[4,3,3] = 3.06f;
      xValues[4,3,4] = 2.69f;
      xValues[4,3,5] = 2.45f;

      // Assigned only once the grid is complete, so Data receives the fully filled array from this
      // constructor.
      Data = xValues;
    }
  }
}
