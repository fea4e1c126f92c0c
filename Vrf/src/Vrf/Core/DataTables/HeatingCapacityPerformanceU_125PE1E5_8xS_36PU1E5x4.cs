/*
 * Builds its lookup values once, at construction: a float?[1,4,6] is populated with literal
 * numbers and then stored in the inherited Data.
 */
namespace Vrf.Core.DataTables {

    internal class HeatingCapacityPerformanceU_125PE1E5_8xS_36PU1E5x4 : TableBase {
        #region Construction and Destruction

        public HeatingCapacityPerformanceU_125PE1E5_8xS_36PU1E5x4() {
            Comment      = "FROM FILE SM830211-11CE_captables.pdf";
            float?[,,] c = new float?[1,4,6];

            c[0, 0, 0] = 0; c[0, 0, 1] = -5; c[0, 0, 2] = 0; c[0, 0, 3] = 6; c[0, 0, 4] = 10; c[0, 0, 5] = 15;
            c[0, 1, 0] = 16; c[0, 1, 1] = 16.7F; c[0, 1, 2] = 17.2F; c[0, 1, 3] = 17.3F; c[0, 1, 4] = 17.3F; c[0, 1, 5] = 17.3F;
            c[0, 2, 0] = 20; c[0, 2, 1] = 15.5F; c[0, 2, 2] = 15.9F; c[0, 2, 3] = 16; c[0, 2, 4] = 16; c[0, 2, 5] = 16;
            c[0, 3, 0] = 24; c[0, 3, 1] = 14.5F; c[0, 3, 2] = 14.9F; c[0, 3, 3] = 15; c[0, 3, 4] = 15; c[0, 3, 5] = 15;

            // Data is set only after all four rows are written, so this constructor never passes a
            // partly filled array to the base class.
            Data = c;
        }

        #endregion // Construction and Destruction
    }

}
