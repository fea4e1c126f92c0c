/*
 * Builds a lookup table by setting the Comment and Data members inherited from TableBase inside
 * the constructor. Data holds a fixed three-dimensional grid of figures whose row, column and
 * slice keys sit inside the grid itself.
 */
namespace Vrf.Core.DataTables {
    class CoolingCapacityPerformanceU_71PEY1E5xS_36PY1E5x2 : TableBase {
        public CoolingCapacityPerformanceU_71PEY1E5xS_36PY1E5x2() {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // The array is float?[5,4,6]. In each slice the corner cell holds the slice key, the
            // rest of row 0 holds five column keys, and rows 1 to 3 each start with a row key. For
            // example, Data[2,1,3] is 7.2 under slice 27, row 16 and column 35. Because the array
            // is rectangular, every row of every slice must keep exactly six entries.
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
