/*
 * Builds one fixed lookup grid for TableBase. The constructor assigns the inherited Comment and
 * Data members, so nothing further is needed before use. Data has five blocks of four rows by six
 * columns. It uses the same block, row and column keys as
 * CoolingPowerConsumptionU_125PEY1E5_8xS_125PF1E5, with its own values.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_125PN1E5 : TableBase
    {
        public CoolingPowerConsumptionU_125PEY1E5_8xS_125PN1E5()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Each block's first cell is its key, and the rest of the top row are column keys.
            // Each lower row leads with its row key. For example, block 27, row 19, column 35
            // gives 5.2f. Plain integer literals such as 25 convert implicitly to float?.
            Data = new float?[,,]
            {
                {
                    {23, 25, 30, 35, 40, 43 },
                    {16, 4.18f, 4.5f, 4.82f, 4.58f, 1.72f},
                    {19, 4.36f, 4.69f, 5.03f, 4.78f, 1.8f },
                    {22, 4.51f, 4.86f, 5.2f, 4.95f, 1.86f}
                },
                {
                    {25, 25, 30, 35, 40, 43 },
                    {16, 4.25f, 4.57f, 4.9f, 4.66f, 1.75f},
                    {19, 4.43f, 4.77f, 5.12f, 4.86f, 1.83f },
                    {22, 4.58f, 4.94f, 5.29f, 5.03f, 1.89f}
                },
                {
                    {27, 25, 30, 35, 40, 43 },
                    {16, 4.32f, 4.65f, 4.99f, 4.74f, 1.78f},
                    {19, 4.5f, 4.85f, 5.2f, 4.94f, 1.86f },
                    {22, 4.66f, 5.02f, 5.38f, 5.11f, 1.92f}
                },
                {
                    {29, 25, 30, 35, 40, 43 },
                    {16, 4.33f, 4.66f, 5f, 4.75f, 1.78f},
                    {19, 4.51f, 4.86f, 5.21f, 4.95f, 1.86f },
                    {22, 4.67f, 5.03f, 5.39f, 5.12f, 1.93f}
                },
                {
                    {32, 25, 30, 35, 40, 43 },
                    {16, 4.34f, 4.67f, 5.01f, 4.76f, 1.79f},
                    {19, 4.52f, 4.88f, 5.23f, 4.97f, 1.87f },
                    {22, 4.68f, 5.04f, 5.41f, 5.14f, 1.93f}
                }
            };
        }
    }
}
