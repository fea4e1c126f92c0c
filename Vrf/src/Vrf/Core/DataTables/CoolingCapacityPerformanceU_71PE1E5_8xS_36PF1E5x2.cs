/*
 * Gives TableBase a fixed table: the constructor runs the base constructor, then sets Comment to a
 * note and Data to a 5×4×6 nullable-float array, with nothing computed.
 */
using System;

namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformanceU_71PE1E5_8xS_36PF1E5x2:TableBase
    {
        /// <summary>
        /// Calling base() first lets these assignments override anything TableBase's constructor
        /// puts in Comment or Data.
        /// </summary>
        public CoolingCapacityPerformanceU_71PE1E5_8xS_36PF1E5x2():base()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The shape is 5 blocks of 4 rows of 6 values, and C# rejects the literal unless every
            // block and row match, so widening one row means widening all. Only the first value of
            // row 0 differs between blocks (23, 25, 27, 29, 32), and no entry is null.
            Data = new Single?[,,] { 
                {
                    /* index 0 */ {23f, 25f, 30f, 35f, 40f, 46f},
                    /* index 1 */ {16f, 8.1f,7.9f,7.6f,7.2f,6.3f},
                    /* index 2 */ {19f, 8.5f,8.3f,8f,  7.5f,6.6f},
                    /* index 3 */ {22f, 9f,  8.7f,8.3f,7.8f,6.8f}
                },
                {
                    /* index 0 */ {25f, 25f, 30f, 35f, 40f, 46f},
                    /* index 1 */ {16f, 8.1f,7.9f,7.6f,7.2f,6.3f},
                    /* index 2 */ {19f, 8.5f,8.3f,8f,  7.5f,6.6f},
                    /* index 3 */ {22f, 9f,  8.7f,8.3f,7.8f,6.8f}
                },
                {
                    /* index 0 */ {27f, 25f, 30f, 35f, 40f, 46f},
                    /* index 1 */ {16f, 8.1f,7.9f,7.6f,7.2f,6.3f},
                    /* index 2 */ {19f, 8.5f,8.3f,8f,  7.5f,6.6f},
                    /* index 3 */ {22f, 9f,  8.7f,8.3f,7.8f,6.8f}
                },
                {
                    /* index 0 */ {29f, 25f, 30f, 35f, 40f, 46f},
                    /* index 1 */ {16f, 8.1f,7.9f,7.6f,7.2f,6.3f},
                    /* index 2 */ {19f, 8.5f,8.3f,8f,  7.5f,6.6f},
                    /* index 3 */ {22f, 9f,  8.7f,8.3f,7.8f,6.8f}
                },
                {
                    /* index 0 */ {32f, 25f, 30f, 35f, 40f, 46f},
                    /* index 1 */ {16f, 8.1f,7.9f,7.6f,7.2f,6.3f},
                    /* index 2 */ {19f, 8.5f,8.3f,8f,  7.5f,6.6f},
                    /* index 3 */ {22f, 9f,  8.7f,8.3f,7.8f,6.8f}
                },
            }; 
        }
    }
}
