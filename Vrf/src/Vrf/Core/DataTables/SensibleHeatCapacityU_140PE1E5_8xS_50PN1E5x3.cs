/*
 * Holds a fixed capacity table in kBTU/h on the same [5,4,6] grid and key values as the table
 * above, with different capacities in some cells. The first index picks a TW_unit slice, and row 0
 * plus column 0 of each slice hold the axis keys.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Full cooling load (sensible heat capacity) in kBTU/h
    /// TW_unit[F], Tdb1[F] (0-Tdb1, 1-Twb1), Tset.indoor[F]
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_50PN1E5x3 : TableBase
    {
        /// <summary>
        /// There are no parameters and no other logic, so every instance holds identical data.
        /// </summary>
        public SensibleHeatCapacityU_140PE1E5_8xS_50PN1E5x3() : base()
        {
            // Source label for the numbers; this class only stores it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Slice key sits at [k,0,0], column keys at [k,0,1..5] and row keys 16, 19, 22 at
            // [k,1..3,0]. Integer keys convert implicitly to float?, and literals such as 10f are
            // just 10.0. For example, Data[2,2,3] reads the 27 °F slice, row 19, column 35, giving
            // 12.7.
            Data = new float?[,,]
            {
                /* TW_unit = 23°F */
                {
                    { 23,    25,      30,      35,      40,      46 },
                    { 16.0f, 11.4f,   11.5f,   11.2f,   10.9f,   9.2f },
                    { 19.0f, 8.4f,    8.5f,    8.2f,    7.9f,    6.4f },
                    { 22.0f, 5.5f,    5.4f,    5.3f,    4.9f,    3.6f }
                },
                /* TW_unit = 25°F */
                {
                    { 25,    25,      30,      35,      40,      46 },
                    { 16.0f, 13.8f,   13.9f,   13.5f,   13.1f,   9.5f },
                    { 19.0f, 10.7f,   10.8f,   10.4f,   10.1f,   8.6f },
                    { 22.0f, 7.8f,    7.7f,    7.5f,    7.1f,    5.7f }
                },
                /* TW_unit = 27°F */
                {
                    { 27,    25,      30,      35,      40,      46 },
                    { 16.0f, 15.1f,   15.1f,   14.5f,   13.5f,   9.9f },
                    { 19.0f, 13.1f,   13.2f,   12.7f,   12.6f,   10.5f },
                    { 22.0f, 10f,     10.1f,   9.7f,    9.5f,    7.8f }
                },
                /* TW_unit = 29°F */
                {
                    { 29,    25,      30,      35,      40,      46 },
                    { 16.0f, 15.3f,   15.3f,   14.7f,   13.7f,   10f },
                    { 19.0f, 15.4f,   15.5f,   14.9f,   14.6f,   10.7f },
                    { 22.0f, 12.3f,   12.4f,   11.9f,   11.7f,   10f }
                },
                /* TW_unit = 32°F */
                {
                    { 32,    25,      30,      35,      40,      46 },
                    { 16.0f, 15.5f,   15.5f,   14.9f,   13.9f,   10.2f },
                    { 19.0f, 15.6f,   15.7f,   15.2f,   14.8f,   10.9f },
                    { 22.0f, 12.5f,   12.6f,   12.1f,   11.9f,   10.2f }
                }
            };
        }
    }
}
