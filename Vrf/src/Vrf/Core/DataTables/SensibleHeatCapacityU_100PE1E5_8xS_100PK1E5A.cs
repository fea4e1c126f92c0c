/*
 * Fills a fixed 5×4×6 grid of nullable floats and assigns it to the Data property inherited from
 * TableBase; the constructor takes no input and does all the work. The first index selects one of
 * five slices. In each slice, cell [i,0,0] holds that slice's heading (23, 25, 27, 29 or 32). Row
 * 0, cells 1–5 hold the column headings 25, 30, 35, 40 and 46, which are the same in every slice.
 * Column 0 of rows 1–3 holds the row headings 16, 19 and 22.
 */
namespace Vrf.Core.DataTables {
  internal class SensibleHeatCapacityU_100PE1E5_8xS_100PK1E5A : TableBase {
    public SensibleHeatCapacityU_100PE1E5_8xS_100PK1E5A() {
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // Indexes run slice 0–4, row 0–3, column 0–5; anything outside these ranges throws
      // IndexOutOfRangeException when the object is built.
      float?[,,] data = new float?[5, 4, 6];
data[0,0,0] = 23.0f;
data[0,0,1] = 25.0f;
data[0,0,2] = 30.0f;
data[0,0,3] = 35.0f;
data[0,0,4] = 40.0f;
data[0,0,5] = 46.0f;
// Body example: data[0,1,3] = 8.9 sits in the slice headed 23, the row headed 16 and the column
// headed 35.
data[0,1,0] = 16.0f;
data[0,1,1] = 9.1f;
data[0,1,2] = 9.1f;
data[0,1,3] = 8.9f;
data[0,1,4] = 8.7f;
data[0,1,5] = 7.4f;
// Within each row the values in columns 1 and 2 are equal, and the later columns do not rise.
data[0,2,0] = 19.0f;
data[0,2,1] = 6.8f;
data[0,2,2] = 6.8f;
data[0,2,3] = 6.6f;
data[0,2,4] = 6.3f;
data[0,2,5] = 5.1f;
data[0,3,0] = 22.0f;
data[0,3,1] = 4.5f;
data[0,3,2] = 4.5f;
data[0,3,3] = 4.4f;
data[0,3,4] = 4.0f;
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
data[1,2,0] = 19.0f;
data[1,2,1] = 8.5f;
data[1,2,2] = 8.5f;
data[1,2,3] = 8.2f;
data[1,2,4] = 8.1f;
data[1,2,5] = 6.8f;
data[1,3,0] = 22.0f;
data[1,3,1] = 6.2f;
data[1,3,2] = 6.2f;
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
data[2,2,1] = 10.3f;
data[2,2,2] = 10.3f;
data[2,2,3] = 10.0f;
data[2,2,4] = 9.9f;
data[2,2,5] = 8.5f;
data[2,3,0] = 22.0f;
data[2,3,1] = 8.0f;
data[2,3,2] = 8.0f;
data[2,3,3] = 7.8f;
data[2,3,4] = 7.5f;
data[2,3,5] = 6.2f;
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
      // All 120 cells are set before this point, so no cell stays null even though the element
      // type is nullable.
      Data = data;
    }
  }
}
