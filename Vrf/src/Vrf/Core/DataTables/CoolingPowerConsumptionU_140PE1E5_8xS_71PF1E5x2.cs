/*
 * Builds one fixed lookup table of nullable floats when constructed and stores it in the Comment
 * and Data members inherited from TableBase. The class holds no logic of its own. The table is a 5
 * by 4 by 6 block: five slices, each with a header row and three data rows of six entries.
 * TableBase decides how the values are searched or combined, not this class.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Cooling power consumption
    /// </summary>
    /// <remarks>
    /// SM830211-05
    /// </remarks>
    internal class CoolingPowerConsumptionU_140PE1E5_8xS_71PF1E5x2 :  TableBase
    {
        /// <summary>
        /// Each new instance builds a fresh array with the same contents, so two instances never
        /// share one Data object.
        /// </summary>
        public CoolingPowerConsumptionU_140PE1E5_8xS_71PF1E5x2()
        {
            // Free text naming where the numbers came from. Nothing in this class reads it back.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // In each slice s, Data[s,0,0] is the slice key (23, 25, 27, 29, 32, in ascending
            // order). The rest of row 0 holds the column keys 25, 30, 35, 40 and 46, and
            // Data[s,r,0] for rows 1 to 3 holds the row keys 16, 19 and 22. For example,
            // Data[0,2,3] is 5.8: slice key 23, row key 19, column key 35. Every inner list must
            // keep exactly six values and every slice four rows, or the rectangular initializer
            // will not compile.
            Data = new float?[,,]
            {{{23F,
                25F,
                30F,
                35F,
                40F,
                46F}, {16F,
                4.87F,
                5.23F,
                5.56F,
                5.79F,
                4.73F}, {19F,
                5.08F,
                5.46F,
                5.8F,
                6.04F,
                4.93F}, {22F,
                5.25F,
                5.64F,
                6F,
                6.25F,
                5.1F}}, {{25F,
                25F,
                30F,
                35F,
                40F,
                46F}, {16F,
                4.95F,
                5.32F,
                5.66F,
                5.88F,
                4.81F}, {19F,
                5.16F,
                5.55F,
                5.9F,
                6.14F,
                5.02F}, {22F,
                5.34F,
                5.74F,
                6.11F,
                6.35F,
                5.19F}}, {{27F,
                25F,
                30F,
                35F,
                40F,
                46F}, {16F,
                5.03F,
                5.41F,
                5.75F,
                5.98F,
                4.89F}, {19F,
                5.25F,
                5.64F,
                6F,
                6.24F,
                5.1F}, {22F,
                5.43F,
                5.83F,
                6.21F,
                6.46F,
                5.28F}}, {{29F,
                25F,
                30F,
                35F,
                40F,
                46F}, {16F,
                5.05F,
                5.42F,
                5.77F,
                6F,
                4.9F}, {19F,
                5.26F,
                5.65F,
                6.01F,
                6.26F,
                5.11F}, {22F,
                5.44F,
                5.85F,
                6.22F,
                6.47F,
                5.29F}}, {{32F,
                25F,
                30F,
                35F,
                40F,
                46F}, {16F,
                5.06F,
                5.43F,
                5.78F,
                6.01F,
                4.91F}, {19F,
                5.28F,
                5.67F,
                6.03F,
                6.27F,
                5.13F}, {22F,
                5.46F,
                5.86F,
                6.24F,
                6.49F,
                5.3F}}};
        }
    }
}
