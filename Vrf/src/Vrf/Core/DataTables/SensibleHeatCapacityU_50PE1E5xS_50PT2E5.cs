/*
 * Builds a second fixed lookup table with the same bounds and keys as
 * SensibleHeatCapacityU_50PE1E5xS_50PT1E5; only the value cells differ. The constructor creates
 * the literal array and stores it in the inherited Data member, and sets Comment to the same
 * source note.
 */
namespace Vrf.Core.DataTables
{
    //(U50%E1/E5xS50%T2/E5)
    internal class SensibleHeatCapacityU_50PE1E5xS_50PT2E5 : TableBase
    {
        public SensibleHeatCapacityU_50PE1E5xS_50PT2E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The layout is the same as in the T1 table. Row 0 of each block holds the block key
            // and then the column keys 25 to 46. Rows 1 to 3 hold a row key of 16, 19 or 22 and
            // then five values. None of the cells is null, and the blocks keyed 29 and 32 repeat
            // the same values.
            float?[,,] dt = new float?[5, 4, 6]
            {
                {
                    {23, 25, 30, 35, 40, 46 },
                    {16, 4.4f, 4.2f , 4, 3.9f, 3.4f },
                    {19, 3.5f, 3.3f, 3.1f, 3, 2.5f},
                    {22, 2.6f, 2.4f, 2.3f, 2.2f, 1.7f}
                },
                {
                    {25, 25, 30, 35, 40, 46 },
                    {16, 5.0f, 4.8f, 4.6f, 4.5f, 3.9f},
                    {19, 4.0f, 3.9f, 3.7f, 3.6f, 3.0f},
                    {22, 3.2f, 3.0f, 2.8f, 2.7f, 2.2f}
                },
                    {
                    {27, 25, 30, 35, 40, 46 },
                    {16, 5.5f, 5.3f, 5.1f, 5f, 3.9f},
                    {19, 4.6f, 4.4f, 4.2f, 4.1f, 3.6f},
                    {22, 3.7f, 3.5f, 3.3f, 3.2f, 2.7f}
                },
                {
                    {29, 25, 30, 35, 40, 46},
                    {16, 5.9f, 5.6f, 5.2f, 5f, 3.9f },
                    {19, 5.1f, 4.9f, 4.7f, 4.7f, 4.1f },
                    {22, 4.2f, 4, 3.8f, 3.8f, 3.3f }
                },
                {
                    {32, 25, 30, 35, 40, 46 },
                    {16, 5.9f, 5.6f, 5.2f, 5f, 3.9f },
                    {19, 5.1f, 4.9f, 4.7f, 4.7f, 4.1f},
                    {22, 4.2f, 4, 3.8f, 3.8f, 3.3f }
                }
            };
            Data = dt;
        }
    }
}
