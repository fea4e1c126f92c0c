/*
 * Sets up a lookup table by assigning a source note and a keyed three-dimensional grid of figures
 * to members inherited from TableBase. All of this happens within the constructor, so each new
 * instance carries the same fixed values.
 */
namespace Vrf.Core.DataTables {
    class CoolingCapacityPerformanceU_71PEY1E5xS_71PF1E5 : TableBase {
        public CoolingCapacityPerformanceU_71PEY1E5xS_71PF1E5() {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // There are five slices of four rows by six columns. The corner of each slice carries
            // its key (23 to 32), row 0 carries the column keys 25 to 43, and column 0 carries the
            // row keys 16, 19 and 22. The figure rows repeat unchanged across the slices, so
            // Data[0,3,5] and Data[4,3,5] are both 6.4. No cell is null, even though the element
            // type is nullable.
            Data = new float?[,,]
            {
                {
                    {23, 25,30,35,40,43},
                    {16, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                    {19, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f},
                    {22, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                },

                {   {25, 25,30,35,40,43},
                    {16, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                    {19, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f},
                    {22, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                },

                {   {27, 25,30,35,40,43},
                    {16, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                    {19, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f},
                    {22, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                },

                {   {29, 25,30,35,40,43},
                    {16, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                    {19, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f},
                    {22, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                },

                {   {32, 25,30,35,40,43},
                    {16, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                    {19, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f},
                    {22, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                }
            };
        }
    }
}
