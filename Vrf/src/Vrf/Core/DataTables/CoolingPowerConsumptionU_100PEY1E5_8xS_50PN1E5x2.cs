/*
 * Builds a fixed table of nullable float values on the TableBase base class: the constructor
 * records a source note in Comment, writes literal numbers into a 5×4×6 array and assigns it to
 * Data, with no calculation at run time.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_100PEY1E5_8xS_50PN1E5x2 : TableBase
    {
        #region Constructor

        /// <summary>
        /// The grid keeps its own axis values: in block k, [k,0,1..5] repeats the column keys 25 to
        /// 43, [k,1..3,0] repeats the row keys 16, 19 and 22, and [k,0,0] holds a per-block number
        /// from 23 to 32; readings sit at [k,1..3,1..5], e.g. arr[2,2,3] is 4.30 for block 2, row
        /// 19, column 35.
        /// </summary>
        public CoolingPowerConsumptionU_100PEY1E5_8xS_50PN1E5x2()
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
                    {23f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.45f, 3.72f,  3.99f,  3.79f, 1.42f },
                    {19f, 3.60f, 3.88f,  4.16f,  3.95f, 1.49f },
                    {22f, 3.73f, 4.01f,  4.30f,  4.09f, 1.54f }
                },
                {
                    {25f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.51f, 3.78f,  4.06f,  3.85f, 1.45f },
                    {19f, 3.66f, 3.95f,  4.23f,  4.02f, 1.51f },
                    {22f, 3.79f, 4.08f,  4.38f,  4.16f, 1.56f }
                },
                {
                    {27f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.57f, 3.85f,  4.12f,  3.92f, 1.47f },
                    {19f, 3.72f, 4.01f,  4.30f,  4.09f, 1.54f },
                    {22f, 3.85f, 4.15f,  4.45f,  4.23f, 1.59f }
                },
                {
                    {29f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.58f, 3.86f,  4.13f,  3.93f, 1.48f },
                    {19f, 3.73f, 4.02f,  4.31f,  4.10f, 1.54f },
                    {22f, 3.86f, 4.16f,  4.46f,  4.24f, 1.59f }
                },
                {
                    {32f, 25f, 30f, 35f, 40f, 43f },
                    {16f, 3.59f, 3.86f,  4.14f,  3.94f, 1.48f },
                    {19f, 3.74f, 4.03f,  4.32f,  4.11f, 1.54f },
                    {22f, 3.87f, 4.17f,  4.47f,  4.25f, 1.60f }
                },
            };
            // Every cell is filled, so no entry is null here although the element type allows it;
            // a changed literal above changes what this table yields through Data.
            Data = arr;
        }
        #endregion Constructor
    }
}
