/*
 * Builds a fixed cooling power consumption table as a TableBase subclass by setting a Comment that
 * cites the source document and assigning a nullable-float array to Data.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_125PE1E5_8xS_125PU1E5 : TableBase
    {
        public CoolingPowerConsumptionU_125PE1E5_8xS_125PU1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Five 4x6 blocks; each block's top-left cell holds that block's key (23 to 32), the
            // rest of row 0 holds column keys 25 to 46, and column 0 of rows 1 to 3 holds row keys
            // 16, 19 and 22. For example, data[1,2,3] is 4.52 at keys 25, 19 and 35.
            float?[,,] data = new float?[,,] { {{23f, 25f, 30f, 35f, 40f, 46f},{16f, 3.73f, 4.01f, 4.27f, 4.44f, 3.63f},{19f, 3.89f, 4.18f, 4.45f, 4.63f, 3.78f},{22f, 4.03f, 4.33f, 4.6f, 4.79f, 3.91f}}, {{25f, 25f, 30f, 35f, 40f, 46f},{16f, 3.8f, 4.08f, 4.34f, 4.51f, 3.69f},{19f, 3.96f, 4.25f, 4.52f, 4.71f, 3.85f},{22f, 4.1f, 4.4f, 4.68f, 4.87f, 3.98f}}, {{27f, 25f, 30f, 35f, 40f, 46f},{16f, 3.86f, 4.15f, 4.41f, 4.59f, 3.75f},{19f, 4.03f, 4.32f, 4.6f, 4.78f, 3.91f},{22f, 4.16f, 4.47f, 4.76f, 4.95f, 4.05f}}, {{29f, 25f, 30f, 35f, 40f, 46f},{16f, 3.87f, 4.16f, 4.42f, 4.6f, 3.76f},{19f, 4.03f, 4.33f, 4.61f, 4.8f, 3.92f},{22f, 4.17f, 4.48f, 4.77f, 4.96f, 4.06f}}, {{32f, 25f, 30f, 35f, 40f, 46f},{16f, 3.88f, 4.17f, 4.43f, 4.61f, 3.77f},{19f, 4.04f, 4.35f, 4.62f, 4.81f, 3.93f},{22f, 4.18f, 4.5f, 4.78f, 4.97f, 4.07f}} };
            Data = data;
        }
    }
}
