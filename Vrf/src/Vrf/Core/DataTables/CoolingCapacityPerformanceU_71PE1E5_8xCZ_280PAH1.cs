/*
 * Builds a fixed lookup table for TableBase by setting its Comment and a three-dimensional
 * nullable-float Data array in the constructor.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_71PE1E5_8xCZ_280PAH1 : TableBase
    {
        public CoolingCapacityPerformanceU_71PE1E5_8xCZ_280PAH1()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Same layout as the other table, but the slab keys rise from 23 to 32 and the last
            // column key is 46; each slab repeats the same value rows, so row 22 at column 40
            // gives 7.8 whatever the slab.
            Data = new float?[,,]
                {
                    { { 23F,	25F,	30F,	35F,	40F,	46F }, { 16F,	8.1F,	7.9F,	7.6F,	7.2F,	6.3F }, { 19F,	8.5F,	8.3F,	8F,	    7.5F,	6.6F },{ 22F,	9F,	    8.7F,	8.3F,	7.8F,	6.8F }},
                    { { 25F,	25F,	30F,	35F,	40F,	46F }, { 16F,	8.1F,	7.9F,	7.6F,	7.2F,	6.3F }, { 19F,	8.5F,	8.3F,	8F,	    7.5F,	6.6F },{ 22F,	9F,	    8.7F,	8.3F,	7.8F,	6.8F }},
                    { { 27F,	25F,	30F,	35F,	40F,	46F }, { 16F,	8.1F,	7.9F,	7.6F,	7.2F,	6.3F }, { 19F,	8.5F,	8.3F,	8F,	    7.5F,	6.6F },{ 22F,	9F,	    8.7F,	8.3F,	7.8F,	6.8F }},
                    { { 29F,	25F,	30F,	35F,	40F,	46F }, { 16F,	8.1F,	7.9F,	7.6F,	7.2F,	6.3F }, { 19F,	8.5F,	8.3F,	8F,	    7.5F,	6.6F },{ 22F,	9F,	    8.7F,	8.3F,	7.8F,	6.8F }},
                    { { 32F,	25F,	30F,	35F,	40F,	46F }, { 16F,	8.1F,	7.9F,	7.6F,	7.2F,	6.3F }, { 19F,	8.5F,	8.3F,	8F,	    7.5F,	6.6F },{ 22F,	9F,	    8.7F,	8.3F,	7.8F,	6.8F }},
                };
        }
    }
}
