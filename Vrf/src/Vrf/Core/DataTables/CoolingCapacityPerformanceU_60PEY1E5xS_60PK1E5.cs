/*
 * Holds one fixed cooling capacity grid. The constructor sets the Comment and Data members reached
 * through TableBase, so an instance carries its whole table as soon as it is built.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_60PEY1E5xS_60PK1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_60PEY1E5xS_60PK1E5()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // The array is 5 blocks × 4 rows × 6 entries, and every inner row must give exactly 6
            // values or the initializer will not compile. Across the five blocks only the first
            // row's leading entry changes (23, 25, 27, 29, 32); every other value repeats in each
            // block.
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
