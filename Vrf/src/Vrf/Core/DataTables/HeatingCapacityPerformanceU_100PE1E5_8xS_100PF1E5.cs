/*
 * Defines a heating capacity grid that holds exactly the same numbers as
 * HeatingCapacityPerformanceU_100PE1E5_8xCZ_280PAH1.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformanceU_100PE1E5_8xS_100PF1E5 : TableBase
    {
        public HeatingCapacityPerformanceU_100PE1E5_8xS_100PF1E5()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";
            // Every row is constant across its columns, so only the row key decides the value: 16
            // gives 15.1, 20 gives 14 and 24 gives 13.1.
            Data = new float?[1, 4, 6]
             {
                {
                    {   0.0F,    -5F,     0F,     6F,    10F,    15F},
                    {    16F,  15.1F,  15.1F,  15.1F,  15.1F,  15.1F},
                    {    20F,    14F,    14F,    14F,    14F,    14F},
                    {    24F,  13.1F,  13.1F,  13.1F,  13.1F,  13.1F}                    
                }
            };
        }
    }
}
