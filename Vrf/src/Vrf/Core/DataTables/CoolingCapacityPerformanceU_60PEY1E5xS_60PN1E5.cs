/*
 * Holds another fixed cooling capacity grid, set in the constructor through the Comment and Data
 * members reached via TableBase. Its values match the U_60PEY1E5xS_60PK1E5 table entry for entry.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_60PEY1E5xS_60PN1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_60PEY1E5xS_60PN1E5()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // The element type is a nullable float, which allows blank cells, but this grid fills
            // all 120. In each block, rows two to four start with 16, 19 and 22, and their other
            // five values fall from left to right, for example 7.1 down to 5.
            Data = new float?[5, 4, 6]
            {
                #region AT,WIN,WOUT
                {
                    { 23,25,30,35,40,43 },
                    { 16,7.1f,6.8f,6.5f,5.5f,5 },
                    { 19,7.7f,7.3f,7,5.9f,5.4f },
                    { 22,8.4f,8,7.6f,6.5f,5.9f }
                },
                {
                    { 25,25,30,35,40,43 },
                    { 16,7.1f,6.8f,6.5f,5.5f,5 },
                    { 19,7.7f,7.3f,7,5.9f,5.4f },
                    { 22,8.4f,8,7.6f,6.5f,5.9f }
                },
                {
                    { 27,25,30,35,40,43 },
                    { 16,7.1f,6.8f,6.5f,5.5f,5 },
                    { 19,7.7f,7.3f,7,5.9f,5.4f },
                    { 22,8.4f,8,7.6f,6.5f,5.9f }
                },
                {
                    { 29,25,30,35,40,43 },
                    { 16,7.1f,6.8f,6.5f,5.5f,5 },
                    { 19,7.7f,7.3f,7,5.9f,5.4f },
                    { 22,8.4f,8,7.6f,6.5f,5.9f }
                },
                {
                    { 32,25,30,35,40,43 },
                    { 16,7.1f,6.8f,6.5f,5.5f,5 },
                    { 19,7.7f,7.3f,7,5.9f,5.4f },
                    { 22,8.4f,8,7.6f,6.5f,5.9f }
                }
                #endregion
            };
        }
    }
}
