/*
 * Builds a fixed lookup table for TableBase by setting its Comment and a three-dimensional
 * nullable-float Data array in the constructor.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_60PEY1E5xS_60PU1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_60PEY1E5xS_60PU1E5()
        {
            Comment = @"FROM SM830211-11CE_captables.pdf";
            // Five slabs of four rows by six: row 0 holds the slab key (32 down to 23) and then
            // column keys 25–43, and rows 1–3 hold a row key (16, 19, 22) and then five values,
            // which are the same in every slab, e.g. row 19 at column 35 is 7.
            Data = new float?[,,]
                {
                    { { 32F, 25F, 30F, 35F, 40F, 43F }, { 16F, 7.1F, 6.8F, 6.5F, 5.5F, 5F }, {  19F, 7.7F, 7.3F, 7F, 5.9F, 5.4F },{ 22F, 8.4F, 8F, 7.6F, 6.5F, 5.9F }},
                    { { 29F, 25F, 30F, 35F, 40F, 43F }, { 16F, 7.1F, 6.8F, 6.5F, 5.5F, 5F }, {  19F, 7.7F, 7.3F, 7F, 5.9F, 5.4F },{ 22F, 8.4F, 8F, 7.6F, 6.5F, 5.9F }},
                    { { 27F, 25F, 30F, 35F, 40F, 43F }, { 16F, 7.1F, 6.8F, 6.5F, 5.5F, 5F }, {  19F, 7.7F, 7.3F, 7F, 5.9F, 5.4F },{ 22F, 8.4F, 8F, 7.6F, 6.5F, 5.9F }},
                    { { 25F, 25F, 30F, 35F, 40F, 43F }, { 16F, 7.1F, 6.8F, 6.5F, 5.5F, 5F }, {  19F, 7.7F, 7.3F, 7F, 5.9F, 5.4F },{ 22F, 8.4F, 8F, 7.6F, 6.5F, 5.9F }},
                    { { 23F, 25F, 30F, 35F, 40F, 43F }, { 16F, 7.1F, 6.8F, 6.5F, 5.5F, 5F }, {  19F, 7.7F, 7.3F, 7F, 5.9F, 5.4F },{ 22F, 8.4F, 8F, 7.6F, 6.5F, 5.9F }}
                };
        }
    }
}
