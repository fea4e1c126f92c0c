/*
 * Builds one fixed lookup table as a TableBase subclass. The constructor fills a three-dimensional
 * nullable float array with literal values and stores it in the inherited Data member, along with
 * a source note in Comment; nothing is computed at runtime.
 */
namespace Vrf.Core.DataTables
{
    //(U50%E1/E5xS50%T1/E5)
    internal class SensibleHeatCapacityU_50PE1E5xS_50PT1E5 : TableBase
    {
        public SensibleHeatCapacityU_50PE1E5xS_50PT1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The bounds are 5 blocks of 4 rows by 6 cells, and C# requires the nested literal to
            // match them exactly. Row 0 of each block holds a block key (23 to 32) and then five
            // column keys (25 to 46). Rows 1 to 3 each start with a row key (16, 19, 22) and then
            // hold five values. The blocks keyed 29 and 32 hold identical values.
            float?[,,] dt = new float?[5, 4, 6]
            {
                {
                    {23, 25, 30, 35, 40, 46 },
                    {16, 4.1f , 4, 3.8f, 3.7f, 3.2f },
                    {19, 3.3f, 3.1f, 2.9f, 2.8f, 2.3f},
                    {22, 2.5f, 2.3f, 2.1f, 2, 1.6f}
                },
                {
                    {25, 25, 30, 35, 40, 46 },
                    {16, 4.6f, 4.5f, 4.3f, 4.2f, 3.7f},
                    {19, 3.8f, 3.6f, 3.4f, 3.3f, 2.8f},
                    {22, 3.0f, 2.8f, 2.6f, 2.5f, 2.1f}
                },
                    {
                    {27,25, 30, 35, 40, 46 },
                    {16, 5.1f, 5, 4.8f, 4.7f, 3.9f},
                    {19, 4.3f, 4.1f, 3.9f, 3.9f, 3.3f},
                    {22, 3.5f, 3.3f, 3.1f, 3.0f, 2.5f}
                },
                {
                    {29, 25, 30, 35, 40, 46},
                    {16, 5.7f, 5.5f, 5.2f, 5f, 3.9f },
                    {19, 4.8f, 4.6f, 4.4f, 4.4f, 3.9f },
                    {22, 4, 3.8f, 3.6f, 3.5f, 3 }
                },
                {
                    {32, 25, 30, 35, 40, 46 },
                    {16, 5.7f, 5.5f, 5.2f, 5, 3.9f },
                    {19, 4.8f, 4.6f, 4.4f, 4.4f, 3.9f},
                    {22, 4, 3.8f, 3.6f, 3.5f, 3 }
                }
            };
            Data = dt;
        }
    }
}
