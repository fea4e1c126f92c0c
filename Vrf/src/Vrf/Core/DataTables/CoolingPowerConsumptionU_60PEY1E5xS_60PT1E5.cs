/*
 * Builds a 5×4×6 grid with the same layout as the table above, fills it with nullable float
 * literals and passes it to the base class through Data, with Comment naming the copied source.
 * Slice keys, row keys and column headings match that table. Only the fifteen readings per slice
 * differ, each set slightly lower, for example 2.34 here against 2.37 there.
 */
#region


#endregion

namespace Vrf.Core.DataTables {
  /// <summary>
  /// Like its sibling, keeps nothing beyond the inherited Comment and Data members.
  /// </summary>
  internal class CoolingPowerConsumptionU_60PEY1E5xS_60PT1E5 : TableBase {
    public CoolingPowerConsumptionU_60PEY1E5xS_60PT1E5()
    {
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // The first index picks the slice, the second the row (row 0 is the heading row), and the
      // third the column (column 0 is the key column).
      float?[,,] xValues = new float?[5,4,6];

      // Heading row of slice 0: column 0 carries the slice key 23, and columns 1 to 5 carry 25,
      // 30, 35, 40 and 43.
      xValues[0,0,0] = 23f;
      xValues[0,0,1] = 25f;
      xValues[0,0,2] = 30f;
      xValues[0,0,3] = 35f;
      xValues[0,0,4] = 40f;
      xValues[0,0,5] = 43f;
      // Data rows start here. The three rows keyed 16, 19 and 22 hold the same readings in every
      // slice. For example, [0,3,3] is row key 22 under heading 35, giving 3.02.
      xValues[0,1,0] = 16f;
      xValues[0,1,1] = 2.34f;
      xValues[0,1,2] = 2.56f;
      xValues[0,1,3] = 2.78f;
      xValues[0,1,4] = 2.45f;
      xValues[0,1,5] = 2.23f;
      xValues[0,2,0] = 19f;
      xValues[0,2,1] = 2.44f;
      xValues[0,2,2] = 2.67f;
      xValues[0,2,3] = 2.9f;
      xValues[0,2,4] = 2.55f;
      xValues[0,2,5] = 2.32f;
      xValues[0,3,0] = 22f;
      xValues[0,3,1] = 2.53f;
      xValues[0,3,2] = 2.77f;
      xValues[0,3,3] = 3.02f;
      xValues[0,3,4] = 2.65f;
      xValues[0,3,5] = 2.42f;
      // Second slice changes only its key in [1,0,0] to 25; every other value repeats slice 0.
      xValues[1,0,0] = 25f;
      xValues[1,0,1] = 25f;
      xValues[1,0,2] = 30f;
      xValues[1,0,3] = 35f;
      xValues[1,0,4] = 40f;
      xValues[1,0,5] = 43f;
      xValues[1,1,0] = 16f;
      xValues[1,1,1] = 2.34f;
      xValues[1,1,2] = 2.56f;
      xValues[1,1,3] = 2.78f;
      xValues[1,1,4] = 2.45f;
      xValues[1,1,5] = 2.23f;
      xValues[1,2,0] = 19f;
      xValues[1,2,1] = 2.44f;
      xValues[1,2,2] = 2.67f;
      xValues[1,2,3] = 2.9f;
      xValues[1,2,4] = 2.55f;
      xValues[1,2,5] = 2.32f;
      xValues[1,3,0] = 22f;
      xValues[1,3,1] = 2.53f;
      xValues[1,3,2] = 2.77f;
      xValues[1,3,3] = 3.02f;
      xValues[1,3,4] = 2.65f;
      xValues[1,3,5] = 2.42f;
      xValues[2,0,0] = 27f;
      xValues[2,0,1] = 25f;
      xValues[2,0,2] = 30f;
      xValues[2,0,3] = 35f;
      xValues[2,0,4] = 40f;
      xValues[2,0,5] = 43f;
      xValues[2,1,0] = 16f;
      xValues[2,1,1] = 2.34f;
      xValues[2,1,2] = 2.56f;
      xValues[2,1,3] = 2.78f;
      xValues[2,1,4] = 2.45f;
      xValues[2,1,5] = 2.23f;
      xValues[2,2,0] = 19f;
      xValues[2,2,1] = 2.44f;
      xValues[2,2,2] = 2.67f;
      xValues[2,2,3] = 2.9f;
      xValues[2,2,4] = 2.55f;
      xValues[2,2,5] = 2.32f;
      xValues[2,3,0] = 22f;
      xValues[2,3,1] = 2.53f;
      xValues[2,3,2] = 2.77f;
      xValues[2,3,3] = 3.02f;
      xValues[2,3,4] = 2.65f;
      xValues[2,3,5] = 2.42f;
      xValues[3,0,0] = 29f;
      xValues[3,0,1] = 25f;
      xValues[3,0,2] = 30f;
      xValues[3,0,3] = 35f;
      xValues[3,0,4] = 40f;
      xValues[3,0,5] = 43f;
      xValues[3,1,0] = 16f;
      xValues[3,1,1] = 2.34f;
      xValues[3,1,2] = 2.56f;
      xValues[3,1,3] = 2.78f;
      xValues[3,1,4] = 2.45f;
      xValues[3,1,5] = 2.23f;
      xValues[3,2,0] = 19f;
      xValues[3,2,1] = 2.44f;
      xValues[3,2,2] = 2.67f;
      xValues[3,2,3] = 2.9f;
      xValues[3,2,4] = 2.55f;
      xValues[3,2,5] = 2.32f;
      xValues[3,3,0] = 22f;
      xValues[3,3,1] = 2.53f;
      xValues[3,3,2] = 2.77f;
      xValues[3,3,3] = 3.02f;
      xValues[3,3,4] = 2.65f;
      xValues[3,3,5] = 2.42f;
      xValues[4,0,0] = 32f;
      xValues[4,0,1] = 25f;
      xValues[4,0,2] = 30f;
      xValues[4,0,3] = 35f;
      xValues[4,0,4] = 40f;
      xValues[4,0,5] = 43f;
      xValues[4,1,0] = 16f;
      xValues[4,1,1] = 2.34f;
      xValues[4,1,2] = 2.56f;
      xValues[4,1,3] = 2.78f;
      xValues[4,1,4] = 2.45f;
      xValues[4,1,5] = 2.23f;
      xValues[4,2,0] = 19f;
      xValues[4,2,1] = 2.44f;
      xValues[4,2,2] = 2.67f;
      xValues[4,2,3] = 2.9f;
      xValues[4,2,4] = 2.55f;
      xValues[4,2,5] = 2.32f;
      xValues[4,3,0] = 22f;
      xValues[4,3,1] = 2.53f;
      xValues[4,3,2] = 2.77f;
      xValues[4,3,3] = 3.02f;
      xValues[4,3,4] = 2.65f;
      // Last of the 120 assignments; no cell is left null even though the element type allows it.
      xValues[4,3,5] = 2.42f;

      // Hands the finished grid to the base class only after every cell is set.
      Data = xValues;
    }
  }
}
