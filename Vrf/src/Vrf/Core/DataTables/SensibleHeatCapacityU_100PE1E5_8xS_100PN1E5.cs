/*
 * Builds the same 5×4×6 layout as the preceding class: slice headings in [i,0,0], column headings
 * 25–46 in row 0, and row headings 16, 19 and 22 in column 0. Only some body values differ. Slices
 * 0–2 change a few cells by 0.1–0.2, for example data[0,1,1] is 9.2 here and 9.1 there. Slices 3
 * and 4 match that class cell for cell.
 */
namespace Vrf.Core.DataTables {
  internal class SensibleHeatCapacityU_100PE1E5_8xS_100PN1E5 : TableBase {
    public SensibleHeatCapacityU_100PE1E5_8xS_100PN1E5() {
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // The shape must stay 5×4×6 with headings in the same cells, so that both classes present an
      // identical grid through TableBase.
      float?[,,] data = new float?[5, 4, 6];
data[0,0,0] = 23.0f;
data[0,0,1] = 25.0f;
data[0,0,2] = 30.0f;
data[0,0,3] = 35.0f;
data[0,0,4] = 40.0f;
data[0,0,5] = 46.0f;
data[0,1,0] = 16.0f;
data[0,1,1] = 9.2f;
data[0,1,2] = 9.2f;
data[0,1,3] = 8.9f;
data[0,1,4] = 8.7f;
data[0,1,5] = 7.4f;
data[0,2,0] = 19.0f;
data[0,2,1] = 6.8f;
data[0,2,2] = 6.8f;
data[0,2,3] = 6.7f;
data[0,2,4] = 6.4f;
data[0,2,5] = 5.1f;
data[0,3,0] = 22.0f;
data[0,3,1] = 4.6f;
data[0,3,2] = 4.6f;
data[0,3,3] = 4.4f;
data[0,3,4] = 4.1f;
data[0,3,5] = 3.0f;
data[1,0,0] = 25.0f;
data[1,0,1] = 25.0f;
data[1,0,2] = 30.0f;
data[1,0,3] = 35.0f;
data[1,0,4] = 40.0f;
data[1,0,5] = 46.0f;
data[1,1,0] = 16.0f;
data[1,1,1] = 11.0f;
data[1,1,2] = 11.0f;
data[1,1,3] = 10.6f;
data[1,1,4] = 10.4f;
data[1,1,5] = 7.7f;
// Example difference: data[1,2,3] is 8.3 here against 8.2 in the other table, while the headings
// of this row (19) and column (35) are unchanged.
data[1,2,0] = 19.0f;
data[1,2,1] = 8.5f;
data[1,2,2] = 8.5f;
data[1,2,3] = 8.3f;
data[1,2,4] = 8.1f;
data[1,2,5] = 6.8f;
data[1,3,0] = 22.0f;
data[1,3,1] = 6.3f;
data[1,3,2] = 6.3f;
data[1,3,3] = 6.0f;
data[1,3,4] = 5.7f;
data[1,3,5] = 4.6f;
data[2,0,0] = 27.0f;
data[2,0,1] = 25.0f;
data[2,0,2] = 30.0f;
data[2,0,3] = 35.0f;
data[2,0,4] = 40.0f;
data[2,0,5] = 46.0f;
data[2,1,0] = 16.0f;
data[2,1,1] = 12.2f;
data[2,1,2] = 12.2f;
data[2,1,3] = 11.7f;
data[2,1,4] = 10.9f;
data[2,1,5] = 8.0f;
data[2,2,0] = 19.0f;
data[2,2,1] = 10.5f;
data[2,2,2] = 10.5f;
data[2,2,3] = 10.1f;
data[2,2,4] = 9.9f;
data[2,2,5] = 8.5f;
data[2,3,0] = 22.0f;
data[2,3,1] = 8.1f;
data[2,3,2] = 8.1f;
data[2,3,3] = 7.8f;
data[2,3,4] = 7.5f;
data[2,3,5] = 6.2f;
// From this slice on, every value equals the corresponding cell of the other table.
data[3,0,0] = 29.0f;
data[3,0,1] = 25.0f;
data[3,0,2] = 30.0f;
data[3,0,3] = 35.0f;
data[3,0,4] = 40.0f;
data[3,0,5] = 46.0f;
data[3,1,0] = 16.0f;
data[3,1,1] = 12.4f;
data[3,1,2] = 12.4f;
data[3,1,3] = 11.9f;
data[3,1,4] = 11.0f;
data[3,1,5] = 8.1f;
data[3,2,0] = 19.0f;
data[3,2,1] = 12.2f;
data[3,2,2] = 12.2f;
data[3,2,3] = 11.8f;
data[3,2,4] = 11.7f;
data[3,2,5] = 8.6f;
data[3,3,0] = 22.0f;
data[3,3,1] = 9.8f;
data[3,3,2] = 9.8f;
data[3,3,3] = 9.5f;
data[3,3,4] = 9.2f;
data[3,3,5] = 7.9f;
data[4,0,0] = 32.0f;
data[4,0,1] = 25.0f;
data[4,0,2] = 30.0f;
data[4,0,3] = 35.0f;
data[4,0,4] = 40.0f;
data[4,0,5] = 46.0f;
data[4,1,0] = 16.0f;
data[4,1,1] = 12.5f;
data[4,1,2] = 12.5f;
data[4,1,3] = 12.1f;
data[4,1,4] = 11.2f;
data[4,1,5] = 8.2f;
data[4,2,0] = 19.0f;
data[4,2,1] = 12.3f;
data[4,2,2] = 12.3f;
data[4,2,3] = 12.0f;
data[4,2,4] = 11.9f;
data[4,2,5] = 8.8f;
data[4,3,0] = 22.0f;
data[4,3,1] = 9.9f;
data[4,3,2] = 9.9f;
data[4,3,3] = 9.7f;
data[4,3,4] = 9.4f;
data[4,3,5] = 8.0f;
      // Every one of the 120 cells has been written, so no entry in the assigned array remains
      // null.
      Data = data;
    }
  }
}
