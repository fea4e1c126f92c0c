/*
 * Fills an inherited three-dimensional table of nullable floats with sensible heat capacity
 * figures, and does so only in the constructor. The array has five blocks, each four rows by six
 * columns. In every block the top-left cell holds that block's own key (23, 25, 27, 29 or 32), the
 * rest of row 0 repeats 25, 30, 35, 40, 43, and column 0 of the lower rows repeats 16, 19, 22.
 * That leaves a 3 by 5 grid of capacities per block.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Sensible heat capacity, Capacity = F(iA, iQ, oT)
    /// U_140PEY1E8x/S_71PF1E5x
    /// </summary>
    internal class SensibleHeatCapacityU_140PEY1E8xS_71PF1E5x2 : TableBase
    {
        /// <summary>
        /// Sensible heat capacity, Capacity = F(iA, iQ, oT)
        /// U_140PEY1E8x/S_71PF1E5x
        /// </summary>
        public SensibleHeatCapacityU_140PEY1E8xS_71PF1E5x2()
        {
            // Comment and Data both come from TableBase, and this constructor is the only place
            // this class gives them values.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Every cell is filled, so no entry is null even though the element type is float?. As
            // a worked lookup, the block keyed 27, the row keyed 19 and the column keyed 35 meet
            // at 12.2. Within a block, the column keyed 43 always holds the row's lowest value,
            // and in each column the row keyed 16 is highest and the row keyed 22 is lowest. From
            // one block to the next, each cell grows as the corner key rises, so the block keyed
            // 32 holds the largest figures.
            Data = new float?[,,]
                {
                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {23f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 11f, 11f, 10.8f, 10.4f, 8.2f},
                        {19f, 8.2f, 8.3f, 8f, 7.7f, 5.9f},
                        {22f, 5.5f, 5.5f, 5.3f, 4.9f, 3.6f}
                    },

                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {25f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 13.1f, 13.2f, 12.9f, 12.6f, 9.3f},
                        {19f, 10.4f, 10.3f, 10f, 9.7f, 7.6f},
                        {22f, 7.5f, 7.6f, 7.3f, 6.9f, 5.3f}
                    },

                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {27f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 15.1f, 15.1f, 14.5f, 13.5f, 9.9f},
                        {19f, 12.5f, 12.6f, 12.2f, 11.9f, 9.4f},
                        {22f, 9.7f, 9.7f, 9.4f, 9f, 7f}
                    },

                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {29f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 15.3f, 15.3f, 14.7f, 13.7f, 10f},
                        {19f, 14.6f, 14.7f, 14.1f, 13.9f, 10.4f},
                        {22f, 11.7f, 11.8f, 11.5f, 11.2f, 8.8f}
                    },

                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {32f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 15.5f, 15.5f, 14.9f, 13.9f, 10.2f},
                        {19f, 14.7f, 14.8f, 14.4f, 14.1f, 10.6f},
                        {22f, 11.9f, 12f, 11.7f, 11.4f, 8.9f}
                    }
                };
        }
    }
}
