/*
 * Supplies a table with the same 5x4x6 layout and header values as
 * CoolingPowerConsumptionU_125PE1E5_8xS_36PT1E5x4, storing it in the constructor through members
 * inherited from TableBase.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_125PE1E5_8xS_36PT2E5x4 : TableBase
    {
        public CoolingPowerConsumptionU_125PE1E5_8xS_36PT2E5x4()
        {
            // This source note is identical to the one in the sibling class, so it cannot tell the
            // two tables apart.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Row A and column 0 match the sibling table block for block. Each cell in rows B to D
            // is higher than the matching cell there: for example, the first cell of the 4xS block
            // is 3.94 here and 3.73 there.
            float?[,,] t =
            {
                {
                    //4xS
                    {    23f, 25, 30, 35, 40, 46}, //A
                    {    16f, 3.94f, 4.24f, 4.51f, 4.69f, 3.83f}, //B
                    {    19f, 4.11f, 4.42f, 4.70f, 4.89f, 4.00f}, //C
                    {    22f, 4.26f, 4.57f, 4.86f, 5.06f, 4.13f} //D
                },
                {
                    //6xS
                    {    25f, 25,  30, 35, 40, 46}, //A
                    {    16f, 4.01f, 4.31f, 4.58f, 4.77f, 3.90f}, //B
                    {    19f, 4.18f, 4.49f, 4.78f, 4.97f, 4.06f}, //C
                    {    22f, 4.33f, 4.65f, 4.95f, 5.14f, 4.20f} //D
                },
                {
                    //8xS
                    {    27f, 25f, 30f, 35f, 40f, 46f}, //A
                    {    16f, 4.08f, 4.38f, 4.66f, 4.85f, 3.96f}, //B
                    {    19f, 4.25f, 4.57f, 4.86f, 5.05f, 4.13f}, //C
                    {    22f, 4.40f, 4.73f, 5.03f, 5.23f, 4.27f} //D
                },
                {
                    //10xS
                    {    29f, 25f, 30f, 35f, 40f, 46f}, //A
                    {    16f, 4.09f, 4.39f, 4.67f, 4.86f, 3.97f}, //B
                    {    19f, 4.26f, 4.58f, 4.87f, 5.07f, 4.14f}, //C
                    {    22f, 4.41f, 4.74f, 5.04f, 5.24f, 4.28f} //D
                },
                {
                    //12xS
                    {    32f, 25f,30f,35f,40f,46f}, //A
                    {    16f, 4.10f, 4.40f, 4.68f, 4.87f, 3.98f}, //B
                    {    19f, 4.27f, 4.59f, 4.88f, 5.08f, 4.15f}, //C
                    {    22f, 4.42f, 4.75f, 5.05f, 5.25f, 4.29f} //D
                }
            };

            // Any edit must keep five blocks of four rows by six columns, because a C# rectangular
            // array initializer rejects ragged rows at compile time.
            Data = t;
        }
    }
}
