/*
 * Encodes a constant table: the parameterless constructor writes 24 literal cells into a
 * float?[1,4,6] and passes the array to Data.
 */
namespace Vrf.Core.DataTables {

    /// <summary>
    /// Derives from TableBase and adds nothing beyond its constructor.
    /// </summary>
    internal class HeatingCapacityPerformanceU_125PE1E5_8xS_45PF1E5x3 : TableBase {
        #region Construction and Destruction

        public HeatingCapacityPerformanceU_125PE1E5_8xS_45PF1E5x3() {
            Comment      = "FROM FILE SM830211-11CE_captables.pdf";
            // The shape is 1 slice, 4 rows and 6 columns, so valid indices run c[0, 0..3, 0..5].
            float?[,,] c = new float?[1,4,6];

            c[0, 0, 0] = 0; c[0, 0, 1] = -5; c[0, 0, 2] = 0; c[0, 0, 3] = 6; c[0, 0, 4] = 10; c[0, 0, 5] = 15;
            c[0, 1, 0] = 16; c[0, 1, 1] = 16.7F; c[0, 1, 2] = 17.2F; c[0, 1, 3] = 17.3F; c[0, 1, 4] = 17.3F; c[0, 1, 5] = 17.3F;
            c[0, 2, 0] = 20; c[0, 2, 1] = 15.5F; c[0, 2, 2] = 15.9F; c[0, 2, 3] = 16; c[0, 2, 4] = 16; c[0, 2, 5] = 16;
            c[0, 3, 0] = 24; c[0, 3, 1] = 14.5F; c[0, 3, 2] = 14.9F; c[0, 3, 3] = 15; c[0, 3, 4] = 15; c[0, 3, 5] = 15;

            Data = c;
        }

        #endregion // Construction and Destruction
    }

}
