/*
 * Holds one fixed sensible heat capacity table, in kW, for this unit pairing. It uses the same
 * grid layout and the same slab, row and column keys as the S-140PN1E5 table. Only the capacity
 * values differ. The constructor fills the Comment and Data members it inherits from TableBase.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Sensible heat capacity (kW)  U-140PEY1E8×S-140PT1E5
    /// </summary>
    class SensibleHeatCapacityU_140PEY1E8xS_140PT1E5  : TableBase
    {
        /// <summary>
        /// Builds a fresh copy of the constant table on every construction, with no inputs and no
        /// other state.
        /// </summary>
        public SensibleHeatCapacityU_140PEY1E8xS_140PT1E5()
        {
            // Stores the source document name as text only, and the numbers do not depend on it.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Reading [2,2,3] gives slab key 27 at [2,0,0], row key 19 at [2,2,0] and column key
            // 35 at [2,0,3], so the value is 11.0. In the PN1E5 table the same cell holds 11.4.
            // The 5, 4 and 6 bounds must match the nested initializer exactly, or the code does
            // not compile.
            Data = new float?[5, 4, 6]{{{ 23, 25, 30, 35, 40, 43 },{       16,   10.1f,   10.1f,    9.8f,    9.5f,     7.4f },
                                  { 19,    7.9f,    7.9f,    7.6f,    7.3f,     5.5f },{    22,    5.7f,    5.6f,    5.5f,    5.0f,     3.7f }},
                                 {{    25,    25,   30,   35,   40,   43},{       16,   11.8f,   11.8f,   11.5f,   11.3f,     8.8f },
                                  {    19,    9.6f,    9.6f,    9.2f,    8.9f,     6.9f },{    22,    7.3f,    7.3f,    7.0f,    6.7f,     5.0f }},
                                 {{    27,    25,   30,   35,   40,   43},{       16,   13.7f,   13.8f,   13.3f,   13.1f,     9.7f },
                                  {    19,   11.4f,   11.3f,   11.0f,   10.6f,     8.4f },{    22,    9.1f,    9.1f,    8.8f,    8.4f,     6.5f }},
                                 {{    29,    25,   30,   35,   40,   43},{       16,   15.3f,   15.3f,   14.7f,   13.7f,    10.0f },
                                  {    19,   13.0f,   13.1f,   12.6f,   12.3f,     9.8f },{    22,   10.7f,   10.8f,   10.4f,   10.0f,     7.8f }},
                                 {{    32,    25,   30,   35,   40,   43},{       16,   15.5f,   15.5f,   14.9f,   13.9f,    10.2f },
                                  {    19,   13.1f,   13.2f,   12.8f,   12.5f,    10.0f },{    22,   10.9f,   11.0f,   10.6f,   10.2f,     7.9f }}};
        }

    }
}
