/*
 * Defines a small heating capacity grid: a corner-led header row of column keys, then three keyed
 * rows, stored in Data.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityPerformanceU_100PE1E5_8xCZ_280PAH1 : TableBase
    {
        public HeatingCapacityPerformanceU_100PE1E5_8xCZ_280PAH1()
        {
            Comment = @"FROM FILE SM830211-11CE_captables.pdf";
            // Each row repeats one value, so the column key changes nothing here: row 16 gives
            // 15.1 for every column.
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
