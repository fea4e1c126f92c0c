/*
 * Holds a second sensible heat capacity table that uses the same key layout as
 * SensibleHeatCapacityU_140PEY1E8xS_71PF1E5x2 but different capacity values. It is filled once in
 * the constructor, through members inherited from TableBase. There are five blocks keyed 23 to 32
 * in their top-left cells, a header row of 25, 30, 35, 40 and 43, and a header column of 16, 19
 * and 22. Each block therefore carries fifteen capacity figures.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Sensible heat capacity, Capacity = F(iA, iQ, oT)
    /// U_140PEY1E8x/S_71PK1E5x
    /// </summary>
    internal class SensibleHeatCapacityU_140PEY1E8xS_71PK1E5x2 : TableBase
    {
        /// <summary>
        /// Sensible heat capacity, Capacity = F(iA, iQ, oT)
        /// U_140PEY1E8x/S_71PK1E5x
        /// </summary>
        public SensibleHeatCapacityU_140PEY1E8xS_71PK1E5x2()
        {
            // This is the same source label as the companion table, so both classes record the
            // same Comment text.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // All sixty entries are non-null. As a worked lookup, the block keyed 27, the row
            // keyed 19 and the column keyed 35 give 11.4, against 12.2 in the companion table.
            // Values never fall from one block to the next. In the row keyed 22 and the column
            // keyed 40, the blocks keyed 29 and 32 both hold 10.5, so a lookup between those two
            // keys there returns the same figure.
            Data = new float?[,,]
                {
                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {23f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 10.4f, 10.4f, 10.1f, 9.9f, 7.7f},
                        {19f, 8.1f, 8.1f, 7.8f, 7.5f, 5.7f},
                        {22f, 5.7f, 5.8f, 5.5f, 5.1f, 3.8f}
                    },

                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {25f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 12.3f, 12.3f, 11.9f, 11.7f, 9f},
                        {19f, 9.8f, 9.9f, 9.5f, 9.2f, 7.2f},
                        {22f, 7.5f, 7.6f, 7.3f, 6.9f, 5.2f}
                    },

                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {27f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 14.2f, 14.2f, 13.9f, 13.5f, 9.9f},
                        {19f, 11.7f, 11.7f, 11.4f, 11f, 8.7f},
                        {22f, 9.3f, 9.4f, 9f, 8.7f, 6.7f}
                    },

                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {29f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 15.3f, 15.3f, 14.7f, 13.7f, 10f},
                        {19f, 13.5f, 13.5f, 13f, 12.7f, 10f},
                        {22f, 11.1f, 11.2f, 10.8f, 10.5f, 8.2f}
                    },

                    //(oT)
                    //(iQ)
                    //iA
                    {
                        {32f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 15.5f, 15.5f, 14.9f, 13.9f, 10.2f},
                        {19f, 13.6f, 13.7f, 13.3f, 12.9f, 10.2f},
                        {22f, 11.3f, 11.4f, 11f, 10.5f, 8.3f}
                    }
                };
        }
    }
}
