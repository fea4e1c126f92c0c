/*
 * Supplies one fixed lookup grid through TableBase. The constructor only assigns the inherited
 * Comment and Data members, so the table is complete as soon as the object exists. Data holds five
 * blocks, each four rows by six columns.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_125PF1E5 : TableBase
    {
        public CoolingPowerConsumptionU_125PEY1E5_8xS_125PF1E5()
        {
            // Names the source file the figures were copied from. It is descriptive text only.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // In each block, the top row starts with the block key (23 to 32), followed by the
            // column keys 25, 30, 35, 40 and 43. Each later row starts with a row key of 16, 19 or
            // 22. For example, block 27, row 19, column 35 gives 5.
            Data = new float?[,,]
            {
                {
                    {23f, 25, 30, 35,40, 43},
                    {16, 4.02f, 4.33f, 4.64f, 4.41f, 1.66f},
                    {19, 4.19f, 4.51f, 4.84f, 4.6f, 1.73f},
                    {22, 4.33f, 4.67f, 5f, 4.75f, 1.79f}
                },
                {
                    {25, 25, 30, 35, 40, 43},
                    {16, 4.08f, 4.4f, 4.72f, 4.48f, 1.68f},
                    {19, 4.26f, 4.59f, 4.92f, 4.67f, 1.76f},
                    {22, 4.41f, 4.75f, 5.09f, 4.84f, 1.82f}
                },
                {

                    {27, 25, 30, 35, 40, 43},
                    {16, 4.15f, 4.47f, 4.79f, 4.55f, 1.71f},
                    {19, 4.33f, 4.66f, 5f, 4.75f, 1.79f},
                    {22, 4.48f, 4.83f, 5.17f, 4.92f, 1.85f}
                },
                {

                    {29, 25, 30, 35, 40, 43},
                    {16, 4.16f, 4.48f, 4.81f, 4.57f, 1.72f},
                    {19, 4.34f, 4.68f, 5.01f, 4.76f, 1.79f},
                    {22, 4.49f, 4.84f, 5.19f, 4.93f, 1.85f}
                },
                {

                    {32, 25, 30, 35, 40, 43},
                    {16, 4.17f, 4.49f, 4.82f, 4.58f, 1.72f},
                    {19, 4.35f, 4.69f, 5.02f, 4.77f, 1.79f},
                    {22, 4.5f, 4.85f, 5.2f, 4.94f, 1.86f}
                }
            };
        }
    }
}
