/*
 * Defines a two-column table of correction factors by one key, the first of two parts, held in
 * TableBase's Data with its source in Comment.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityCorrectionCoefficientDuringOfFrostingDefrostingPart1PACi : TableBase
    {
        public HeatingCapacityCorrectionCoefficientDuringOfFrostingDefrostingPart1PACi()
        {
            Comment = @"comes from clients";
            // The first pair, 0 and 0, is a corner row; data rows follow in ascending key order.
            // The spacing is 5 from -20 to -10, then 1 up to 6. For example, key -5 gives 0.91,
            // and 6 gives 1.
            Data = new float?[1, 20, 2]
             {
                {
                    {     0F,     0F},
                    {   -20F,     1F},
                    {   -15F,     1F},
                    {   -10F, 0.9700F},
                    {    -9F, 0.9600F},
                    {    -8F, 0.9600F},
                    {    -7F, 0.9500F},
                    {    -6F, 0.9400F},
                    {    -5F, 0.9100F},
                    {    -4F, 0.8900F},
                    {    -3F, 0.8800F},
                    {    -2F, 0.8700F},
                    {    -1F, 0.8700F},
                    {     0F, 0.8700F},
                    {     1F, 0.8800F},
                    {     2F, 0.8900F},
                    {     3F, 0.9100F},
                    {     4F, 0.9200F},
                    {     5F, 0.9500F},
                    {     6F,     1F},
                }
            };
        }
    }
}
