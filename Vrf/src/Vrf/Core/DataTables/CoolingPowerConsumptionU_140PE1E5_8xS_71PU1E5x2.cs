/*
 * Holds a second fixed table for TableBase in the same 5 × 4 × 6 layout, assigning the inherited
 * Comment and Data in a parameterless constructor.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_140PE1E5_8xS_71PU1E5x2 : TableBase
    {
        public CoolingPowerConsumptionU_140PE1E5_8xS_71PU1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The headers match CoolingPowerConsumptionU_140PE1E5_8xS_71PT2E5x2 exactly: block
            // keys 23 to 32, column headers 25 to 46, and row keys 16, 19 and 22. Only the body
            // values differ; for example, Data[0,1,1] is 4.87 here against 4.58 there. No cell is
            // null even though the element type is float?. Literals such as 6f, 6.0f and 4.90f are
            // all plain floats, so trailing zeros change nothing.
            Data = new float?[,,]
            {
                {
                    {  23f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,4.87f,5.23f,5.56f,5.79f,4.73f},
                    {  19f,5.08f,5.46f, 5.8f,6.04f,4.93f},
                    {  22f,5.25f,5.64f, 6f, 6.25f, 5.1f}
                },
                {
                    {  25f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,4.95f,5.32f,5.66f,5.88f,4.81f},
                    {  19f,5.16f,5.55f, 5.9f,6.14f,5.02f},
                    {  22f,5.34f,5.74f,6.11f,6.35f,5.19f}
                },
                {
                    {  27f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,5.03f,5.41f,5.75f,5.98f,4.89f},
                    {  19f,5.25f,5.64f, 6f,6.24f, 5.1f},
                    {  22f,5.43f,5.83f,6.21f,6.46f,5.28f}
                },
                {
                    {  29f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,5.05f,5.42f,5.77f,6.0f,4.90f},
                    {  19f,5.26f,5.65f, 6.01f,6.26f, 5.11f},
                    {  22f,5.44f,5.85f,6.22f,6.47f,5.29f}
                },
                {
                    {  32f, 25f, 30f, 35f, 40f, 46f },
                    {  16f,5.06f,5.43f,5.78f,6.01f,4.91f},
                    {  19f,5.28f,5.67f,6.03f,6.27f,5.13f},
                    {  22f,5.46f,5.86f,6.24f,6.49f,5.30f}
                }
            };
        }
    }
}
