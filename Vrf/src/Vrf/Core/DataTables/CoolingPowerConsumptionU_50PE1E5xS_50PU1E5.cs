/*
 * Builds a fixed three-dimensional table of nullable floats in the constructor and stores it in
 * the Data member inherited from TableBase, together with a Comment string naming its source.
 */
using Vrf.Core.DataTables;

namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_50PE1E5xS_50PU1E5 : TableBase
    {
        public CoolingPowerConsumptionU_50PE1E5xS_50PU1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The array is 5 slices by 4 rows by 6 columns. Only element [s,0,0] changes between
            // slices (23, 25, 27, 29, 32), and rows 1 to 3 repeat in every slice, so table[2,1,3]
            // and table[0,1,3] both give 1.92.
            float?[,,] table = new float?[5, 4, 6] {
                { { 23F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.61F, 1.74F, 1.92F, 2.13F, 1.4F }, { 19F, 1.67F, 1.82F, 2F, 2.22F, 1.46F }, { 22F, 1.74F, 1.89F, 2.08F, 2.31F, 1.52F } },
                { { 25F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.61F, 1.74F, 1.92F, 2.13F, 1.4F }, { 19F, 1.67F, 1.82F, 2F, 2.22F, 1.46F }, { 22F, 1.74F, 1.89F, 2.08F, 2.31F, 1.52F } },
                { { 27F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.61F, 1.74F, 1.92F, 2.13F, 1.4F }, { 19F, 1.67F, 1.82F, 2F, 2.22F, 1.46F }, { 22F, 1.74F, 1.89F, 2.08F, 2.31F, 1.52F } },
                { { 29F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.61F, 1.74F, 1.92F, 2.13F, 1.4F }, { 19F, 1.67F, 1.82F, 2F, 2.22F, 1.46F }, { 22F, 1.74F, 1.89F, 2.08F, 2.31F, 1.52F } },
                { { 32F, 25F, 30F, 35F, 40F, 46F }, { 16F, 1.61F, 1.74F, 1.92F, 2.13F, 1.4F }, { 19F, 1.67F, 1.82F, 2F, 2.22F, 1.46F }, { 22F, 1.74F, 1.89F, 2.08F, 2.31F, 1.52F } }
            };


            // No entry is null, even though the element type allows it.
            this.Data = table;
        }


    }
}
