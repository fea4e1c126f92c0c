/*
 * Provides TableBase with one heating capacity table, set entirely in the constructor.
 */
namespace Vrf.Core.DataTables
{
    internal class HeatingCapacityPerformanceU_125PEY1E5_8xCZ_280PAH1 : TableBase
    {
        public HeatingCapacityPerformanceU_125PEY1E5_8xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // Values here do not rise steadily: key 16 reads 16.2 at 6, 15.1 at 10 and 17.0 at 15,
            // while key 20 at 15 is Data[0,2,5] = 15.7.
            Data = new float?[,,]
             {
               {
                 {0.0F,  -5.0F,    0F,     6.0F,   10.0F,   15.0F }, //OutdoorTemperature
                 {16.0F, 14.5F,    15.2F,  16.2F,   15.1F,   17.0F },
                 {20.0F, 13.5F,    14.0F,  15.0F,   14.0F,   15.7F },
                 {24.0F, 12.6F,    13.1F,  14.0F,   13.1F,   14.7F },
               }
             };
        }
    }
}
