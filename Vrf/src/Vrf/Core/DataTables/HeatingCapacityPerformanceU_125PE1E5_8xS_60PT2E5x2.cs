/*
 * Assigns a fixed heating capacity grid and its source note to TableBase's members.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingCapacityPerformanceU_125PE1E5_8xS_60PT2E5x2 : TableBase
    {
        public HeatingCapacityPerformanceU_125PE1E5_8xS_60PT2E5x2()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // Four rows by six columns sit in one layer; key 16 at -5 reads Data[0,1,1] = 16.7,
            // the lowest value for that key.
            Data = new float?[,,]
             {
               {
                 {0.0F,  -5.0F,    0F,     6.0F,   10.0F,   15.0F }, //OutdoorTemperature
                 {16.0F, 16.7F,    17.2F,  17.3F,   17.3F,   17.3F },
                 {20.0F, 15.5F,    15.9F,  16.0F,   16.0F,   16.0F },
                 {24.0F, 14.5F,    14.9F,  15.0F,   15.0F,   15.0F },
               }
             };
        }
    }
}
