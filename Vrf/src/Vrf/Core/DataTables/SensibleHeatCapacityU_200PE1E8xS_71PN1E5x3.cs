/*
 * Same layout as the neighbouring table: the constructor builds a 5 x 4 x 6 grid of literal
 * nullable floats, sets Comment, and then stores the grid in the inherited Data member. Only the
 * readings in rows t2 to t4 differ.
 */
namespace Vrf.Core.DataTables {
  internal class SensibleHeatCapacityU_200PE1E8xS_71PN1E5x3 : TableBase {

    public SensibleHeatCapacityU_200PE1E8xS_71PN1E5x3() {
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // Each block begins with row t1, which holds the block key and then the headers 25, 30, 35,
      // 40 and 46. Rows t2 to t4 begin with their keys 16, 19 and 22. For example, table[2,3,4] is
      // block 27, row 22, header 40, which gives 4.4. Row t2 is the same in blocks 2, 3 and 4, and
      // blocks 3 and 4 match entirely.
      var table = new float?[5, 4, 6]
      {
        { // 0
          { //t1
            23f, 25f, 30f, 35f, 40f, 46f
          },
          { //t2
            16f, 6.3f, 6.2f, 6f, 5.9f, 5.5f
          },
          { //t3
            19f, 4.6f, 4.5f, 4.4f, 4.3f, 3.9f
          },
          { // t4
            22f, 3f, 2.9f, 2.8f, 2.6f, 2.3f
          }
        },
        { // 1
          { //t1
            25f, 25f, 30f, 35f, 40f, 46f
          },
          { //t2
            16f, 7.2f, 7.1f, 7f, 6.8f, 6.3f
          },
          { //t3
            19f, 5.6f, 5.5f, 5.3f, 5.1f, 4.8f
          },
          { // t4
            22f, 3.9f, 3.8f, 3.7f, 3.5f, 3.2f
          }
        },
        { // 2
          { //t1
            27f, 25f, 30f, 35f, 40f, 46f
          },
          { //t2
            16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f
          },
          { //t3
            19f, 6.5f, 6.5f, 6.3f, 6f, 5.8f
          },
          { // t4
            22f, 4.8f, 4.7f, 4.6f, 4.4f, 4.1f
          }
        },
        { // 3
          { //t1
            29f, 25f, 30f, 35f, 40f, 46f
          },
          { //t2
            16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f
          },
          { //t3
            19f, 7.5f, 7.4f, 7.2f, 7.1f, 6.6f
          },
          { // t4
            22f, 5.9f, 5.6f, 5.5f, 5.4f, 5.1f
          }
        },
        { // 4
          { //t1
            32f, 25f, 30f, 35f, 40f, 46f
          },
          { //t2
            16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f
          },
          { //t3
            19f, 7.5f, 7.4f, 7.2f, 7.1f, 6.6f
          },
          { // t4
            22f, 5.9f, 5.6f, 5.5f, 5.4f, 5.1f
          }
        }
      };
      // Data is assigned as the last step. All 120 cells are filled, so a lookup here never
      // returns null.
      this.Data = table;
    }
  }
}
