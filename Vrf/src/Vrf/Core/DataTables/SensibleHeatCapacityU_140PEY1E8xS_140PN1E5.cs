/*
 * Holds one fixed sensible heat capacity table, in kW, for this unit pairing. The constructor
 * fills the Comment and Data members it inherits from TableBase. The table is a 5×4×6 grid where
 * each slab's first row and first column carry its lookup keys around the capacity values.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Sensible heat capacity (kW)  U-140PEY1E8×S-140PN1E5
    /// </summary>
    class SensibleHeatCapacityU_140PEY1E8xS_140PN1E5  : TableBase
    {
        /// <summary>
        /// Each new instance rebuilds the same constant table, so every instance holds equal data.
        /// </summary>
        public SensibleHeatCapacityU_140PEY1E8xS_140PN1E5()
        {
            // Records which source document the values were taken from, kept as plain text beside
            // the numbers.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Layout: [i,0,0] is slab i's key (23, 25, 27, 29, 32); [i,0,1..5] are the column keys
            // 25–43; [i,1..3,0] are the row keys 16, 19, 22; all other cells are kW values. For
            // example, [2,2,3] is slab key 27, row key 19, column key 35, giving 11.4. Integer
            // keys convert implicitly to float?, and no cell here is null.
            Data = new float?[5, 4, 6]{{{ 23, 25, 30, 35, 40, 43 },{       16,   10.4f,   10.5f,   10.1f,     9.8f,     7.7f },
                                  { 19,    8.0f,    8.1f,    7.8f,     7.4f,     5.6f },{    22,    5.7f,    5.6f,    5.5f,     5.1f,     3.7f }},
                                 {{    25,    25,   30,   35,   40,   43},{       16,   12.3f,   12.4f,   11.9f,   11.7f,      9.0f },
                                  {    19,    9.8f,    9.9f,    9.5f,    9.2f,      7.2f },{    22,    7.4f,    7.5f,    7.1f,    6.8f,      5.2f }},
                                 {{    27,    25,   30,   35,   40,   43},{       16,   14.2f,   14.3f,   13.9f,   13.5f,      9.9f },
                                  {    19,   11.7f,   11.8f,   11.4f,   11.1f,      8.7f },{    22,    9.3f,    9.4f,    9.0f,    8.7f,      6.7f }},
                                 {{    29,    25,   30,   35,   40,   43},{       16,   15.3f,   15.3f,   14.7f,   13.7f,     10.0f },
                                  {    19,   13.5f,   13.5f,   13.1f,   12.9f,     10.1f },{    22,   11.1f,   11.2f,   10.8f,   10.5f,      8.2f }},
                                 {{    32,    25,   30,   35,   40,   43},{       16,   15.5f,   15.5f,   14.9f,   13.9f,     10.2f },
                                  {    19,   13.7f,   13.7f,   13.4f,   13.0f,     10.3f },{    22,   11.3f,   11.4f,   11.0f,   10.7f,      8.3f }}};
        }

    }
}
