/*
 * Holds a second fixed cooling power consumption grid whose keys and layout match the S_125PF1E5
 * table, but whose readings are slightly higher. The constructor assigns a five-by-four-by-six
 * nullable float array to the inherited Data member and a source note to Comment. In each slice,
 * row 0 starts with a slice key (23, 25, 27, 29 or 32) and then the column keys 25, 30, 35, 40 and
 * 46. Rows 1 to 3 start with 16, 19 or 22 and then give five readings. The class only populates
 * these inherited members, so the same positions must hold keys and readings if the figures
 * change.
 */
namespace Vrf.Core.DataTables
{
#pragma warning disable
    /// <summary>
    /// Internal and sealed off from other assemblies. It declares nothing beyond its constructor;
    /// Comment and Data come from TableBase.
    /// </summary>
    internal class CoolingPowerConsumptionU_125PE1E5_8xS_125PN1E5 : TableBase
    {
        /// <summary>
        /// Each construction allocates a new array and resets both inherited members, so instances
        /// do not share data.
        /// </summary>
        public CoolingPowerConsumptionU_125PE1E5_8xS_125PN1E5()
        {
            // The same source note as the matching S_125PF1E5 table. It is stored as text and is
            // not read or validated here.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The bounds 5, 4 and 6 must agree with the initializer's nesting, or the code will
            // not compile. Whole numbers such as 5 in the 40 column become float? values. No cell
            // is null. Example: Data[2,2,3] lies in the slice keyed 27, the row keyed 19 and the
            // column keyed 35, and holds 4.8, compared with 4.6 at the same position in the
            // S_125PF1E5 table. As in that table, each reading row peaks at the 40 column and
            // drops at 46, for example from 5 to 4.08 in the first slice's row keyed 22.
            Data = new float?[5, 4, 6]
             {
                {
                    {
                        23,
                        25,
                        30,
                        35,
                        40,
                        46
                    },
                    {
                        16,
                        3.9f,
                        4.18f,
                        4.45f,
                        4.63f,
                        3.78f
                    },
                    {
                        19,
                        4.06f,
                        4.36f,
                        4.64f,
                        4.83f,
                        3.95f
                    },
                    {
                        22,
                        4.2f,
                        4.52f,
                        4.8f,
                        5,
                        4.08f
                    }
                },
                {
                    {
                        25,
                        25,
                        30,
                        35,
                        40,
                        46
                    },
                    {
                        16,
                        3.96f,
                        4.26f,
                        4.53f,
                        4.71f,
                        3.85f
                    },
                    {
                        19,
                        4.13f,
                        4.44f,
                        4.72f,
                        4.91f,
                        4.01f
                    },
                    {
                        22,
                        4.27f,
                        4.59f,
                        4.88f,
                        5.08f,
                        4.15f
                    }
                },
                {
                    {
                        27,
                        25,
                        30,
                        35,
                        40,
                        46
                    },
                    {
                        16,
                        4.03f,
                        4.33f,
                        4.6f,
                        4.79f,
                        3.91f
                    },
                    {
                        19,
                        4.2f,
                        4.51f,
                        4.8f,
                        4.99f,
                        4.08f
                    },
                    {
                        22,
                        4.35f,
                        4.67f,
                        4.97f,
                        5.16f,
                        4.22f
                    }
                },
                {
                    {
                        29,
                        25,
                        30,
                        35,
                        40,
                        46
                    },
                    {
                        16,
                        4.04f,
                        4.34f,
                        4.61f,
                        4.8f,
                        3.92f
                    },
                    {
                        19,
                        4.21f,
                        4.52f,
                        4.81f,
                        5,
                        4.09f
                    },
                    {
                        22,
                        4.36f,
                        4.68f,
                        4.98f,
                        5.18f,
                        4.23f
                    }
                },
                {
                    {
                        32,
                        25,
                        30,
                        35,
                        40,
                        46
                    },
                    {
                        16,
                        4.05f,
                        4.35f,
                        4.62f,
                        4.81f,
                        3.93f
                    },
                    {
                        19,
                        4.22f,
                        4.53f,
                        4.82f,
                        5.02f,
                        4.1f
                    },
                    {
                        22,
                        4.37f,
                        4.69f,
                        4.99f,
                        5.19f,
                        4.24f
                    }
                }
            };
        }
    }
#pragma warning restore
}
