namespace Vrf.Core.DataTables
{
  class SensibleHeatCapacityU_50PE1E5xS_50PN1E5 : TableBase
  {
    public SensibleHeatCapacityU_50PE1E5xS_50PN1E5()
    {
      Comment = "FROM FILE SM830211-05_captables.pdf";

      float?[, ,] data = new float?[5, 4, 6];

      data[0, 0, 0] = 23;
      data[0, 0, 1] = 25;
      data[0, 0, 2] = 30;
      data[0, 0, 3] = 35;
      data[0, 0, 4] = 40;
      data[0, 0, 5] = 46;
      data[0, 1, 0] = 16;
      data[0, 1, 1] = 4.3f;
      data[0, 1, 2] = 4.2f;
      data[0, 1, 3] = 4;
      data[0, 1, 4] = 3.9f;
      data[0, 1, 5] = 3.4f;
      data[0, 2, 0] = 19;
      data[0, 2, 1] = 3.3f;
      data[0, 2, 2] = 3.2f;
      data[0, 2, 3] = 3;
      data[0, 2, 4] = 2.9f;
      data[0, 2, 5] = 2.5f;
      data[0, 3, 0] = 22;
      data[0, 3, 1] = 2.4f;
      data[0, 3, 2] = 2.2f;
      data[0, 3, 3] = 2;
      data[0, 3, 4] = 2;
      data[0, 3, 5] = 1.5f;

      data[1, 0, 0] = 25;
      data[1, 0, 1] = 25;
      data[1, 0, 2] = 30;
      data[1, 0, 3] = 35;
      data[1, 0, 4] = 40;
      data[1, 0, 5] = 46;
      data[1, 1, 0] = 16;
      data[1, 1, 1] = 5;
      data[1, 1, 2] = 4.8f;
      data[1, 1, 3] = 4.6f;
      data[1, 1, 4] = 4.5f;
      data[1, 1, 5] = 3.9f;
      data[1, 2, 0] = 19;
      data[1, 2, 1] = 3.9f;
      data[1, 2, 2] = 3.8f;
      data[1, 2, 3] = 3.6f;
      data[1, 2, 4] = 3.5f;
      data[1, 2, 5] = 3.1f;
      data[1, 3, 0] = 22;
      data[1, 3, 1] = 3;
      data[1, 3, 2] = 2.8f;
      data[1, 3, 3] = 2.6f;
      data[1, 3, 4] = 2.6f;
      data[1, 3, 5] = 2.1f;
      
      data[2, 0, 0] = 27;
      data[2, 0, 1] = 25;
      data[2, 0, 2] = 30;
      data[2, 0, 3] = 35;
      data[2, 0, 4] = 40;
      data[2, 0, 5] = 46;
      data[2, 1, 0] = 16;
      data[2, 1, 1] = 5.6f;
      data[2, 1, 2] = 5.4f;
      data[2, 1, 3] = 5.2f;
      data[2, 1, 4] = 5;
      data[2, 1, 5] = 3.9f;
      data[2, 2, 0] = 19;
      data[2, 2, 1] = 4.6f;
      data[2, 2, 2] = 4.4f;
      data[2, 2, 3] = 4.2f;
      data[2, 2, 4] = 4.1f;
      data[2, 2, 5] = 3.7f;
      data[2, 3, 0] = 22;
      data[2, 3, 1] = 3.6f;
      data[2, 3, 2] = 3.4f;
      data[2, 3, 3] = 3.2f;
      data[2, 3, 4] = 3.2f;
      data[2, 3, 5] = 2.7f;

      data[3, 0, 0] = 29;
      data[3, 0, 1] = 25;
      data[3, 0, 2] = 30;
      data[3, 0, 3] = 35;
      data[3, 0, 4] = 40;
      data[3, 0, 5] = 46;
      data[3, 1, 0] = 16;
      data[3, 1, 1] = 5.9f;
      data[3, 1, 2] = 5.6f;
      data[3, 1, 3] = 5.2f;
      data[3, 1, 4] = 5;
      data[3, 1, 5] = 3.9f;
      data[3, 2, 0] = 19;
      data[3, 2, 1] = 5.1f;
      data[3, 2, 2] = 5;
      data[3, 2, 3] = 4.8f;
      data[3, 2, 4] = 4.7f;
      data[3, 2, 5] = 4.2f;
      data[3, 3, 0] = 22;
      data[3, 3, 1] = 4.2f;
      data[3, 3, 2] = 4;
      data[3, 3, 3] = 3.8f;
      data[3, 3, 4] = 3.8f;
      data[3, 3, 5] = 3.3f;

      data[4, 0, 0] = 32;
      data[4, 0, 1] = 25;
      data[4, 0, 2] = 30;
      data[4, 0, 3] = 35;
      data[4, 0, 4] = 40;
      data[4, 0, 5] = 46;
      data[4, 1, 0] = 16;
      data[4, 1, 1] = 5.9f;
      data[4, 1, 2] = 5.6f;
      data[4, 1, 3] = 5.2f;
      data[4, 1, 4] = 5;
      data[4, 1, 5] = 3.9f;
      data[4, 2, 0] = 19;
      data[4, 2, 1] = 5.1f;
      data[4, 2, 2] = 5;
      data[4, 2, 3] = 4.8f;
      data[4, 2, 4] = 4.7f;
      data[4, 2, 5] = 4.2f;
      data[4, 3, 0] = 22;
      data[4, 3, 1] = 4.2f;
      data[4, 3, 2] = 4;
      data[4, 3, 3] = 3.8f;
      data[4, 3, 4] = 3.8f;
      data[4, 3, 5] = 3.3f;

      Data = data;
    }
  }
}
