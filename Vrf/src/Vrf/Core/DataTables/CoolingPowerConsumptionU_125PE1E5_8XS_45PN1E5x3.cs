/*
 * Builds one fixed three-dimensional grid of numbers and hands it to the TableBase it derives
 * from, along with a Comment string naming the source document. All of the work happens in the
 * constructor, so the table is complete as soon as an instance exists.
 */
namespace Vrf.Core.DataTables
{
  class CoolingPowerConsumptionU_125PE1E5_8xS_45PN1E5x3 : TableBase
  {
    public CoolingPowerConsumptionU_125PE1E5_8xS_45PN1E5x3()
    {
      //From file SM830211-05_captables.pdf
      Comment = "FROM FILE SM830211-05_captables.pdf";
      // The array has shape [5,4,6]: five blocks, each with four rows of six cells. In every
      // block, row 0 holds the same column headers (25, 30, 35, 40, 46) and column 0 holds the
      // same row headers (16, 19, 22). Cell [0,0] is different in each block (23, 25, 27, 29, 32).
      // The other 3x5 cells hold the readings. For example, data[2,2,3] is block 27, row 19,
      // column 35, which gives 4.8. The element type allows null, but no cell here is null.
      float?[,,] data = { { { (float?) 23.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 3.9f, (float?) 4.18f, (float?) 4.45f, (float?) 4.63f, (float?) 3.78f }, { (float?) 19.0f, (float?) 4.06f, (float?) 4.36f, (float?) 4.64f, (float?) 4.83f, (float?) 3.95f }, { (float?) 22.0f, (float?) 4.2f, (float?) 4.52f, (float?) 4.8f, (float?) 5.0f, (float?) 4.08f } }, { { (float?) 25.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 3.96f, (float?) 4.26f, (float?) 4.53f, (float?) 4.71f, (float?) 3.85f }, { (float?) 19.0f, (float?) 4.13f, (float?) 4.44f, (float?) 4.72f, (float?) 4.91f, (float?) 4.01f }, { (float?) 22.0f, (float?) 4.27f, (float?) 4.59f, (float?) 4.88f, (float?) 5.08f, (float?) 4.15f } }, { { (float?) 27.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 4.03f, (float?) 4.33f, (float?) 4.6f, (float?) 4.79f, (float?) 3.91f }, { (float?) 19.0f, (float?) 4.2f, (float?) 4.51f, (float?) 4.8f, (float?) 4.99f, (float?) 4.08f }, { (float?) 22.0f, (float?) 4.35f, (float?) 4.67f, (float?) 4.97f, (float?) 5.16f, (float?) 4.22f } }, { { (float?) 29.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 4.04f, (float?) 4.34f, (float?) 4.61f, (float?) 4.8f, (float?) 3.92f }, { (float?) 19.0f, (float?) 4.21f, (float?) 4.52f, (float?) 4.81f, (float?) 5.0f, (float?) 4.09f }, { (float?) 22.0f, (float?) 4.36f, (float?) 4.68f, (float?) 4.98f, (float?) 5.18f, (float?) 4.23f } }, { { (float?) 32.0f, (float?) 25.0f, (float?) 30.0f, (float?) 35.0f, (float?) 40.0f, (float?) 46.0f }, { (float?) 16.0f, (float?) 4.05f, (float?) 4.35f, (float?) 4.62f, (float?) 4.81f, (float?) 3.93f }, { (float?) 19.0f, (float?) 4.22f, (float?) 4.53f, (float?) 4.82f, (float?) 5.02f, (float?) 4.10f }, { (float?) 22.0f, (float?) 4.37f, (float?) 4.69f, (float?) 4.99f, (float?) 5.19f, (float?) 4.24f } } };
      Data = data;
    }
  }
}
