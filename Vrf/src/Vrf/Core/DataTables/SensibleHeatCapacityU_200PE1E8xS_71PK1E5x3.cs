/*
 * Builds one fixed lookup grid of nullable floats in the constructor, then passes it to the
 * TableBase base class by setting Comment and then Data. No values are computed; each cell is a
 * literal.
 */
namespace Vrf.Core.DataTables {
  internal class SensibleHeatCapacityU_200PE1E8xS_71PK1E5x3 : TableBase {

    public SensibleHeatCapacityU_200PE1E8xS_71PK1E5x3() {
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // The indexes are block, row, column (5 x 4 x 6). Row t1 starts with the block's key (23,
      // 25, 27, 29 or 32) and then lists the column headers 25 to 46. Rows t2 to t4 are keyed 16,
      // 19 and 22. For example, table[1,2,3] is block key 25, row key 19, header 35, which gives
      // 5.1. Blocks 3 and 4 hold the same numbers.
      var table = new float?[5,4,6]
      {
        { // 0
          { //t1
            23f, 25f, 30f, 35f, 40f, 46f
          },
          { //t2
            16f, 6f, 5.9f, 5.7f, 5.5f, 5.1f
          },
          { //t3
            19f, 4.5f, 4.4f, 4.3f, 4f, 3.8f
          },
          { // t4
            22f, 3.2f, 3.1f, 2.9f, 2.7f, 2.4f
          }
        },
        { // 1
          { //t1
            25f, 25f, 30f, 35f, 40f, 46f
          },
          { //t2
            16f, 6.8f, 6.7f, 6.5f, 6.3f, 5.9f
          },
          { //t3
            19f, 5.3f, 5.2f, 5.1f, 4.8f, 4.6f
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
            16f, 7.5f, 7.4f, 7.3f, 7.1f, 6.3f
          },
          { //t3
            19f, 6.1f, 6f, 5.9f, 5.6f, 5.3f
          },
          { // t4
            22f, 4.7f, 4.5f, 4.4f, 4.3f, 3.9f
          }
        },
        { // 3
          { //t1
            29f, 25f, 30f, 35f, 40f, 46f
          },
          { //t2
            16f, 8.1f, 7.9f,7.6f, 7.2f, 6.3f
          },
          { //t3
            19f, 6.9f, 6.8f, 6.6f, 6.4f, 6f
          },
          { // t4
            22f, 5.5f, 5.3f, 5.2f, 5f, 4.6f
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
            19f, 6.9f, 6.8f, 6.6f, 6.4f, 6f
          },
          { // t4
            22f, 5.5f, 5.3f, 5.2f, 5f, 4.6f
          }
        }
      };
      // Data is set only after the full grid is built. Every cell has a value, so no entry is
      // null.
      this.Data = table;
    }
  }
}
