
/*
 * Builds one fixed lookup table in its constructor by setting a source note in Comment and a 5×4×6
 * nullable-float array in Data, both inherited from TableBase. Each block opens with a row whose
 * first cell differs per block (23, 25, 27, 29, 32) and whose other cells are 25, 30, 35, 40 and
 * 46; the three rows beneath begin with 16, 19 and 22.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Native Data.Interpolation IVT GEN-4 U-50PE1E5 2050/2650/3050/3650/4050/4650/5150/5450 OUTDOOR UNIT
    /// File: Cooting-capacity-performance-U-50PE1E5xS_50PY1E5.xlsx
    /// TPED: 1.99
    /// </summary>
    class CoolingCapacityPerformanceU_50PE1E5xS_50PY1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_50PE1E5xS_50PY1E5()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            
            // A rectangular C# array forces every block to keep four rows of six cells. Below each
            // first cell the five blocks hold identical values, so a lookup gets the same figure
            // whichever block it lands in: [0,2,3] and [4,2,3] both give 5.6.
            float?[,,] data = {
                {
                    { 23, 25, 30, 35, 40, 46 },
                    { 16.0f, 5.9f, 5.6f, 5.2f, 5.0f, 3.9f },
                    { 19.0f, 6.4f, 6.0f, 5.6f, 5.4f, 4.2f },
                    { 22.0f, 7.0f, 6.5f, 6.1f, 5.9f, 4.6f },
                },
                {
                    { 25, 25, 30, 35, 40, 46 },
                    { 16.0f, 5.9f, 5.6f, 5.2f, 5.0f, 3.9f },
                    { 19.0f, 6.4f, 6.0f, 5.6f, 5.4f, 4.2f },
                    { 22.0f, 7.0f, 6.5f, 6.1f, 5.9f, 4.6f },
                },
                {
                    { 27, 25, 30, 35, 40, 46 },
                    { 16.0f, 5.9f, 5.6f, 5.2f, 5.0f, 3.9f },
                    { 19.0f, 6.4f, 6.0f, 5.6f, 5.4f, 4.2f },
                    { 22.0f, 7.0f, 6.5f, 6.1f, 5.9f, 4.6f },
                },
                {
                    { 29, 25, 30, 35, 40, 46 },
                    { 16.0f, 5.9f, 5.6f, 5.2f, 5.0f, 3.9f },
                    { 19.0f, 6.4f, 6.0f, 5.6f, 5.4f, 4.2f },
                    { 22.0f, 7.0f, 6.5f, 6.1f, 5.9f, 4.6f },
                },
                {
                    { 32, 25, 30, 35, 40, 46 },
                    { 16.0f, 5.9f, 5.6f, 5.2f, 5.0f, 3.9f },
                    { 19.0f, 6.4f, 6.0f, 5.6f, 5.4f, 4.2f },
                    { 22.0f, 7.0f, 6.5f, 6.1f, 5.9f, 4.6f },
                },

            };

            Data = data;
        }
    }
}
