/*
 * Builds a second fixed grid with the same layout as the
 * CoolingPowerConsumptionU_125PE1E5_8xS_45PN1E5x3 table and passes it to TableBase, with the same
 * Comment string. The constructor sets everything, and only the reading cells differ from that
 * table.
 */
namespace Vrf.Core.DataTables
{
  class CoolingPowerConsumptionU_125PE1E5_8xS_45PT1E5x3 : TableBase
  {
    public CoolingPowerConsumptionU_125PE1E5_8xS_45PT1E5x3()
    {
      //From file SM830211-05_captables.pdf
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // The header cells match the other table exactly. Each block's key is at [b,0,0] (23 to 32),
      // the column headers are in row 0 (25 to 46), and the row headers are in column 0 (16, 19,
      // 22). The readings are lower than their counterparts there. For example, data[2,2,3] (block
      // 27, row 19, column 35) is 4.6 here and 4.8 in the other table. The first reading, 3.73
      // against 3.9, is also lower. Keep the [5,4,6] shape and the header positions the same when
      // editing values.
      float?[,,] data = { { { (float?) 23.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 3.73f, (float?) 4.01f, (float?) 4.27f, (float?) 4.44f, (float?) 3.63f }, { (float?) 19.0f, (float?) 3.89f, (float?) 4.18f, (float?) 4.45f, (float?) 4.63f, (float?) 3.78f }, { (float?) 22.0f, (float?) 4.03f, (float?) 4.33f, (float?) 4.6f, (float?) 4.79f, (float?) 3.91f } }, { { (float?) 25.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 3.8f, (float?) 4.08f, (float?) 4.34f, (float?) 4.51f, (float?) 3.69f }, { (float?) 19.0f, (float?) 3.96f, (float?) 4.25f, (float?) 4.52f, (float?) 4.71f, (float?) 3.85f }, { (float?) 22.0f, (float?) 4.1f, (float?) 4.4f, (float?) 4.68f, (float?) 4.87f, (float?) 3.98f } }, { { (float?) 27.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 3.86f, (float?) 4.15f, (float?) 4.41f, (float?) 4.59f, (float?) 3.75f }, { (float?) 19.0f, (float?) 4.03f, (float?) 4.32f, (float?) 4.6f, (float?) 4.78f, (float?) 3.91f }, { (float?) 22.0f, (float?) 4.16f, (float?) 4.47f, (float?) 4.76f, (float?) 4.95f, (float?) 4.05f } }, { { (float?) 29.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 3.87f, (float?) 4.16f, (float?) 4.42f, (float?) 4.6f, (float?) 3.76f }, { (float?) 19.0f, (float?) 4.03f, (float?) 4.33f, (float?) 4.61f, (float?) 4.8f, (float?) 3.92f }, { (float?) 22.0f, (float?) 4.17f, (float?) 4.48f, (float?) 4.77f, (float?) 4.96f, (float?) 4.06f } }, { { (float?) 32.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 3.88f, (float?) 4.17f, (float?) 4.43f, (float?) 4.61f, (float?) 3.77f }, { (float?) 19.0f, (float?) 4.04f, (float?) 4.35f, (float?) 4.62f, (float?) 4.81f, (float?) 3.93f }, { (float?) 22.0f, (float?) 4.18f, (float?) 4.5f, (float?) 4.78f, (float?) 4.97f, (float?) 4.07f } } };
      Data = data;
    }
  }
}
