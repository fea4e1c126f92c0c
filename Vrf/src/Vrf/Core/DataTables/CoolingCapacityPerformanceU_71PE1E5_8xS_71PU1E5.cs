/*
 * Builds a fixed lookup table on TableBase: the constructor records a source note in Comment,
 * fills a nullable float array and assigns it to Data.
 */
namespace Vrf.Core.DataTables
{
  internal class CoolingCapacityPerformanceU_71PE1E5_8xS_71PU1E5 : TableBase
  {
    public CoolingCapacityPerformanceU_71PE1E5_8xS_71PU1E5()
    {
      Comment = "FROM FILE SM830211-05_captables.pdf";

      // Shape is 5 by 4 by 6; the five blocks differ only in their first value (23 to 32), and
      // rows 1 to 3 lead with 16, 19 and 22, so data[0,1,1] is 8.1.
      float?[,,] data = new float?[,,]
        { { { 23f, 25f, 30f, 35f, 40f, 46f },   { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
            { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f } },
          { { 25f, 25f, 30f, 35f, 40f, 46f },   { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
            { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f } },
          { { 27f, 25f, 30f, 35f, 40f, 46f },   { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
            { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f } },
          { { 29f, 25f, 30f, 35f, 40f, 46f },   { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
            { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f } },
          { { 32f, 25f, 30f, 35f, 40f, 46f },   { 16f, 8.1f, 7.9f, 7.6f, 7.2f, 6.3f },
            { 19f, 8.5f, 8.3f, 8f, 7.5f, 6.6f }, { 22f, 9f, 8.7f, 8.3f, 7.8f, 6.8f } } };

      Data = data;
    }

  }
}
