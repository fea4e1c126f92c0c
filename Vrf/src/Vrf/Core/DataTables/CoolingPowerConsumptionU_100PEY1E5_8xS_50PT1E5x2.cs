/*
 * Builds the same 5×4×6 table shape as the 50PN1E5x2 class with its own literal values: the
 * constructor sets Comment to the same source note, fills the array and assigns it to Data,
 * computing nothing at run time.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_100PEY1E5_8xS_50PT1E5x2 : TableBase
    {
        #region Constructor

        /// <summary>
        /// The layout matches the sibling table: axis keys in row 0 and column 0 of each block,
        /// readings at [k,1..3,1..5]; all axis keys are equal to the sibling's but the readings
        /// differ, e.g. arr[2,2,3] is 4.20 here against 4.30 there.
        /// </summary>
        public CoolingPowerConsumptionU_100PEY1E5_8xS_50PT1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            //index:
            //0 100P
            //1 100
            //2 125
            //3 140
            //4 160

            //row:
            // 1 - 16
            // 2 - 19
            // 3 - 22

            //col index:
            // 1 - 25°CDB
            // 2 - 30°CDB
            // 3 - 35°CDB
            // 4 - 40°CDB
            // 5 - 43°CDB

            Single?[,,] arr = new Single?[5, 4, 6]
            {
                {
                    {23f, 25f, 30f, 35f, 40f, 43f},
                    {16f, 3.37f, 3.63f, 3.90f, 3.70f, 1.39f},
                    {19f, 3.52f, 3.79f, 4.06f,   3.86f,                1.45f},
                    {22f, 3.64f, 3.92f, 4.20f,   3.99f,                1.50f}
                },
                {
                    {25f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.43f,  3.70f, 3.96f,  3.76f, 1.41f },
                    {19f, 3.58f, 3.85f, 4.13f,  3.93f, 1.47f },
                    {22f, 3.70f, 3.99f, 4.27f,  4.06f, 1.53f }
                },
                {
                    {27f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.49f, 3.76f, 4.03f,  3.83f, 1.44f },
                    {19f, 3.64f, 3.92f, 4.20f,  3.99f, 1.50f },
                    {22f, 3.76f, 4.05f, 4.35f,  4.13f, 1.55f }
                },
                {
                    {29f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.50f, 3.77f, 4.04f,  3.84f, 1.44f },
                    {19f, 3.65f, 3.93f, 4.21f,  4.00f, 1.50f },
                    {22f, 3.77f, 4.06f, 4.36f,  4.14f, 1.56f }
                },
                {
                    {32f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.50f, 3.78f, 4.05f,  3.84f, 1.44f },
                    {19f, 3.65f, 3.93f, 4.22f,  4.01f, 1.51f },
                    {22f, 3.78f, 4.07f, 4.37f,  4.15f, 1.56f }
                },
            };
            // No cell is null even though Single? allows it, and the 43 column holds values far
            // below the 40 column, e.g. 1.39 against 3.70 in block 0, row 16.
            Data = arr;
        }
        #endregion Constructor
    }
}
