
/*
 * Builds one fixed lookup table in its constructor by setting a source note in Comment and a 5×4×6
 * nullable-float array in Data, both inherited from TableBase. The header rows and first columns
 * match the other table in this document, with corner cells 23 to 32, column heads 25 to 46 and
 * row heads 16, 19 and 22; only the inner values differ.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Native Data.Interpolation IVT GEN-4 U-60PE1E5 2050/2650/3050/3650/4050/4650 OUTDOOR UNIT
    /// File: Cooting-capacity-performance-U-60PE1E5xCZ_280PAH1.xlsx
    /// TPED: 1.99
    /// </summary>
    class CoolingCapacityPerformanceU_60PE1E5xCZ_280PAH1 : TableBase
    {
        public CoolingCapacityPerformanceU_60PE1E5xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Every cell is filled, so no null gaps are left despite the float? type. Apart from
            // its first cell, each block repeats the same values, so a lookup gets the same figure
            // from any block: [1,3,1] and [3,3,1] both give 7.9.
            float?[,,] data = {
                {
                    { 23, 25, 30, 35, 40, 46 },
                    { 16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f },
                    { 19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22.0f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f },
                },
                {
                    { 25, 25, 30, 35, 40, 46 },
                    { 16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f },
                    { 19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22.0f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f },
                },
                {
                    { 27, 25, 30, 35, 40, 46 },
                    { 16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f },
                    { 19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22.0f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f },
                },
                {
                    { 29, 25, 30, 35, 40, 46 },
                    { 16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f },
                    { 19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22.0f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f },
                },
                {
                    { 32, 25, 30, 35, 40, 46 },
                    { 16.0f, 7.2f, 7.0f, 6.8f, 6.6f, 6.2f },
                    { 19.0f, 7.5f, 7.3f, 7.1f, 6.8f, 6.5f },
                    { 22.0f, 7.9f, 7.7f, 7.4f, 7.1f, 6.7f },
                },
            };
            
            Data = data;
        }
    }
}
