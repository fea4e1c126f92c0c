/*
 * Defines the second part of the frosting and defrosting correction table in the same two-column
 * layout, stored in Data with its source in Comment.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityCorrectionCoefficientDuringOfFrostingDefrostingPart2PACi : TableBase
    {
        public HeatingCapacityCorrectionCoefficientDuringOfFrostingDefrostingPart2PACi()
        {
            Comment = @"comes from clients";
            // After the 0,0 corner row, keys run in ascending order from -20 to 10. Every factor
            // up to -2 is 0.86. The lowest value, 0.8, is at keys 2 and 3, and 9 and 10 give 1.
            // The array's middle size of 24 has to match this row count.
            Data = new float?[1, 24, 2]
             {
                {
                    {     0F,     0F},
                    {   -20F, 0.8600F},
                    {   -15F, 0.8600F},
                    {   -10F, 0.8600F},
                    {    -9F, 0.8600F},
                    {    -8F, 0.8600F},
                    {    -7F, 0.8600F},
                    {    -6F, 0.8600F},
                    {    -5F, 0.8600F},
                    {    -4F, 0.8600F},
                    {    -3F, 0.8600F},
                    {    -2F, 0.8600F},
                    {    -1F, 0.8400F},
                    {     0F, 0.8400F},
                    {     1F, 0.8200F},
                    {     2F, 0.8000F},
                    {     3F, 0.8000F},
                    {     4F, 0.8200F},
                    {     5F, 0.8400F},
                    {     6F, 0.8600F},
                    {     7F, 0.8800F},
                    {     8F, 0.8800F},
                    {     9F,     1F},
                    {    10F,     1F},
                }
            };
        }
    }
}
