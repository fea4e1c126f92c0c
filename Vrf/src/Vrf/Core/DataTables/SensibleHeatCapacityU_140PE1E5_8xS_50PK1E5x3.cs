/*
 * Holds a fixed table of sensible cooling capacities in kBTU/h as a three-level array of nullable
 * floats, filled once in the constructor. The first index picks a TW_unit slice (23, 25, 27, 29 or
 * 32 °F), which gives an array shape of [5,4,6]. Each slice carries its own axis labels inside the
 * data, so no separate key arrays exist.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Full cooling load (sensible heat capacity) in kBTU/h
    /// TW_unit[F], Tdb1[F] (0-Tdb1, 1-Twb1), Tset.indoor[F]
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_50PK1E5x3 : TableBase
    {
        /// <summary>
        /// Every instance gets the same values, because the constructor sets both properties from
        /// literals.
        /// </summary>
        public SensibleHeatCapacityU_140PE1E5_8xS_50PK1E5x3() : base()
        {
            // Free-text label for where the numbers came from; this class only stores it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Within a slice, row 0 holds the slice key in cell 0 and column keys 25, 30, 35, 40,
            // 46 after it, and rows 1 to 3 hold keys 16, 19, 22 in cell 0 and capacities after it.
            // Every cell is given, so none is null. For example, Data[2,2,3] is the 27 °F slice,
            // row key 19, column 35, which is 12.2.
            Data = new float?[,,]
            {
                /* TW_unit = 23°F */
                {
                    { 23,    25,      30,      35,      40,      46 },
                    { 16.0f, 11.0f,   11.1f,   10.8f,   10.4f,   8.9f },
                    { 19.0f, 8.4f,    8.4f,    8.1f,    7.8f,    6.3f },
                    { 22.0f, 5.7f,    5.8f,    5.5f,    5.1f,    3.8f }
                },
                /* TW_unit = 25°F */
                {
                    { 25,    25,      30,      35,      40,      46 },
                    { 16.0f, 13.2f,   13.2f,   12.7f,   12.6f,   9.5f },
                    { 19.0f, 10.5f,   10.4f,   10.1f,   9.8f,    8.3f },
                    { 22.0f, 7.8f,    7.8f,    7.5f,    7.1f,    5.6f }
                },
                /* TW_unit = 27°F */
                {
                    { 27,    25,      30,      35,      40,      46 },
                    { 16.0f, 15.1f,   15.1f,   14.5f,   13.5f,   9.9f },
                    { 19.0f, 12.5f,   12.6f,   12.2f,   11.9f,   10.2f },
                    { 22.0f, 9.9f,    9.9f,    9.5f,    9.3f,    7.6f }
                },
                /* TW_unit = 29°F */
                {
                    { 29,    25,      30,      35,      40,      46 },
                    { 16.0f, 15.3f,   15.3f,   14.7f,   13.7f,   10.0f },
                    { 19.0f, 14.6f,   14.7f,   14.1f,   13.9f,   10.7f },
                    { 22.0f, 11.8f,   11.9f,   11.5f,   11.2f,   9.5f }
                },
                /* TW_unit = 32°F */
                {
                    { 32,    25,      30,      35,      40,      46 },
                    { 16.0f, 15.5f,   15.5f,   14.9f,   13.9f,   10.2f },
                    { 19.0f, 14.7f,   14.8f,   14.4f,   14.1f,   10.9f },
                    { 22.0f, 12.0f,   12.1f,   11.7f,   11.4f,   9.7f }
                }
            };
        }
    }
}
