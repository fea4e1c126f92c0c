/*
 * Supplies a fixed three-dimensional table of sensible heat capacity figures to the base class. It
 * has no logic of its own. The constructor builds a new array, so every instance gets its own copy
 * of the same values.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    ///  From file:  SM830211-05_captables.pdf
    /// </summary>
    class SensibleHeatCapacityU_125PEY1E5_8xS_60PK1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_125PEY1E5_8xS_60PK1E5x2()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // The table is 5 slices of 4 rows by 6 columns. In each slice, row 0 opens with the
            // slice key (23 to 32), then lists column keys 25 to 43. Rows 1 to 3 open with a row
            // key of 16, 19 or 22, then hold the values. For example, slice 23, row 16, column 25
            // holds 9.4.
            Data = new float?[5, 4,6]{
                {
                {23,25,30,35,40,43},
                {16,9.4f,9.3f,9f,7.6f,4.8f},
                {19,7.2f,7f,6.8f,5.6f,3.4f},
                {22,5f,4.8f,4.7f,3.8f,2.1f}
                },

                {
                {25,25,30,35,40,43},
                {16,11.3f,10.9f,10.8f,9.1f,5.3f},
                {19,8.9f,8.7f,8.5f,7.1f,4.4f},
                {22,6.6f,6.5f,6.3f,5.2f,3.1f}
                },

                {
                {27,25,30,35,40,43},
                {16,13.1f,12.7f,12.4f,10f,5.5f},
                {19,10.7f,10.4f,10.1f,8.5f,5.5f},
                {22,8.4f,8.2f,8f,6.7f,4.1f}
                },

                {
                {29,25,30,35,40,43},
                {16,13.3f,12.9f,12.5f,10.1f,5.5f},
                {19,12.3f,12.1f,11.8f,10f,5.9f},
                {22,10.1f,9.9f,9.7f,8.1f,5.1f}
                },

                {
                {32,25,30,35,40,43},
                {16,13.5f,13.1f,12.7f,10.3f,5.6f},
                {19,12.5f,12.2f,12f,10.2f,6f},
                {22,10.3f,10.1f,9.8f,8.3f,5.2f}
                }

            };
        }


    }

}
