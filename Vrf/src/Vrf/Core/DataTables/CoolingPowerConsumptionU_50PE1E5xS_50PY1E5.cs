/*
 * Fills a fixed 5 by 4 by 6 table of nullable floats and passes it to TableBase through Data. It
 * has the same layout as the matching PU1E5 table, but different body values.
 */
using Vrf.Core.DataTables;

namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_50PE1E5xS_50PY1E5 : TableBase
    {
        public CoolingPowerConsumptionU_50PE1E5xS_50PY1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Row 0 and column 0 keep the same values as the PU1E5 table, and only the remaining
            // cells differ. For example, table[2,1,3] is 2.35 here, not 1.92.
            float?[,,] table = new float?[5, 4, 6] {
                { { 23F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.97F, 2.14F, 2.35F, 2.61F, 1.71F }, { 19F, 2.05F, 2.23F, 2.45F, 2.72F, 1.79F }, { 22F, 2.13F, 2.31F, 2.55F, 2.83F, 1.86F } },
                { { 25F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.97F, 2.14F, 2.35F, 2.61F, 1.71F }, { 19F, 2.05F, 2.23F, 2.45F, 2.72F, 1.79F }, { 22F, 2.13F, 2.31F, 2.55F, 2.83F, 1.86F } },
                { { 27F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.97F, 2.14F, 2.35F, 2.61F, 1.71F }, { 19F, 2.05F, 2.23F, 2.45F, 2.72F, 1.79F }, { 22F, 2.13F, 2.31F, 2.55F, 2.83F, 1.86F } },
                { { 29F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.97F, 2.14F, 2.35F, 2.61F, 1.71F }, { 19F, 2.05F, 2.23F, 2.45F, 2.72F, 1.79F }, { 22F, 2.13F, 2.31F, 2.55F, 2.83F, 1.86F } },
                { { 32F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.97F, 2.14F, 2.35F, 2.61F, 1.71F }, { 19F, 2.05F, 2.23F, 2.45F, 2.72F, 1.79F }, { 22F, 2.13F, 2.31F, 2.55F, 2.83F, 1.86F } }
            };


            // Every slice repeats rows 1 to 3, so a change to one slice's body row does not carry
            // over to the other four.
            this.Data = table;
        }


    }
}
