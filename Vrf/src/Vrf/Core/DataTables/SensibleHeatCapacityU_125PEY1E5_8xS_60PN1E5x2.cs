/*
 * Supplies a fixed sensible heat capacity table to the base class. It has the same 5×4×6 layout
 * and keys as its sibling table, but different values. The constructor sets the data once, and
 * there is no lookup code here.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    ///  From file:  SM830211-05_captables.pdf
    /// </summary>
    class SensibleHeatCapacityU_125PEY1E5_8xS_60PN1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_125PEY1E5_8xS_60PN1E5x2()
        {
            // The same source note is repeated here on the base-class field, so it can be read at
            // runtime.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Keys are read off each slice's first row and first column, not its indices. For
            // example, slice key 29 is index 3, row key 19 is index 2, and column key 25 is index
            // 1, which gives 13.8. The array is nullable, but every cell is filled.
            Data = new float?[5, 4,6]{
                {
                {23,25,30,35,40,43},
                {16,10.3f,10.1f,9.8f,8.4f,5.2f},
                {19,7.5f,7.4f,7.2f,6f,3.7f},
                {22,4.8f,4.7f,4.5f,3.6f,2f}
                },

                {
                {25,25,30,35,40,43},
                {16,12.5f,12.2f,11.9f,9.9f,5.4f},
                {19,9.6f,9.4f,9.2f,7.7f,4.9f},
                {22,6.9f,6.7f,6.5f,5.4f,3.2f}
                },

                {
                {27,25,30,35,40,43},
                {16,13.4f,13f,12.6f,10.2f,5.6f},
                {19,11.7f,11.5f,11.2f,9.6f,6f},
                {22,9f,8.9f,8.6f,7.2f,4.4f}
                },

                {
                {29,25,30,35,40,43},
                {16,13.6f,13.2f,12.8f,10.3f,5.7f},
                {19,13.8f,13.4f,13.2f,11.1f,6.1f},
                {22,11f,10.8f,10.5f,8.9f,5.7f}
                },

                {
                {32,25,30,35,40,43},
                {16,13.8f,13.4f,13f,10.5f,5.8f},
                {19,14f,13.6f,13.3f,11.2f,6.1f},
                {22,11.2f,11f,10.7f,9.1f,5.8f}
                }

            };
        }


    }

}
