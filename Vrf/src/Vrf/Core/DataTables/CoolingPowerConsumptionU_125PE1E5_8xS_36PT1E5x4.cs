/*
 * Builds a fixed three-dimensional lookup table of nullable floats and stores it, with a note
 * naming its source, in members inherited from TableBase; nothing is computed at run time.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_125PE1E5_8xS_36PT1E5x4 : TableBase
    {
        public CoolingPowerConsumptionU_125PE1E5_8xS_36PT1E5x4()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Five 4x6 blocks, one per //NxS heading. In each block, row A has a corner value (23,
            // 25, 27, 29, 32 from first block to last) followed by the same five entries, 25 to
            // 46, and rows B to D start with 16, 19 and 22. Integer literals such as 25 convert
            // implicitly because the element type is float?.
            float?[,,] t =
            {
                {
                    //4xS
                    {    23f, 25, 30, 35, 40, 46}, //A
                    {    16f, 3.73f, 4.01f, 4.27f, 4.44f, 3.63f}, //B
                    {    19f, 3.89f, 4.18f, 4.45f, 4.63f, 3.78f}, //C
                    {    22f, 4.03f, 4.33f, 4.60f, 4.79f, 3.91f} //D
                },
                {
                    //6xS
                    {    25f, 25,   30, 35, 40, 46}, //A
                    {    16f, 3.8f, 4.08f, 4.34f, 4.51f, 3.69f}, //B
                    {    19f, 3.96f, 4.25f, 4.52f, 4.71f, 3.85f}, //C
                    {    22f, 4.1f, 4.40f, 4.68f, 4.87f, 3.98f} //D
                },
                {
                    //8xS
                    {    27f, 25f, 30f,35f,40f,46f}, //A
                    {    16f, 3.86f, 4.15f, 4.41f,4.59f,3.75f}, //B
                    {    19f, 4.03f, 4.32f, 4.60f,4.78f,3.91f}, //C
                    {    22f, 4.16f, 4.47f, 4.76f,4.95f,4.05f} //D
                },
                {
                    //10xS
                    {    29f, 25f,30f,35f,40f,46f}, //A
                    {    16f, 3.87f, 4.16f, 4.42f,4.60f,3.76f}, //B
                    {    19f, 4.03f, 4.33f, 4.61f,4.80f,3.92f}, //C
                    {    22f, 4.17f, 4.48f, 4.77f,4.96f,4.06f} //D
                },
                {
                    //12xS
                    {    32f, 25f,30f,35f,40f,46f}, //A
                    {    16f, 3.88f, 4.17f, 4.43f,4.61f,3.77f}, //B
                    {    19f, 4.04f, 4.35f, 4.62f,4.81f,3.93f}, //C
                    {    22f, 4.18f, 4.50f, 4.78f,4.97f,4.07f} //D
                }
            };

            // In every row the values climb from column 1 to column 4 and drop at column 5, so an
            // edited cell that breaks this pattern stands out.
            Data = t;
        }
    }
}
