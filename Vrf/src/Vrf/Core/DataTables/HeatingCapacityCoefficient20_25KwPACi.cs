/*
 * Defines a fixed grid of heating capacity coefficients, stored in the Data array inherited from
 * TableBase, with its source named in Comment.
 */
namespace Vrf.Core.DataTables
{
    class HeatingCapacityCoefficient20_25KwPACi : TableBase
    {
        public HeatingCapacityCoefficient20_25KwPACi()
        {
            Comment = @"FROM FILE BigPaci_capacity_v1.xls";
            // The first row holds column keys after a 0 corner cell, and each later row starts
            // with its own key; row 20, column 0 holds 0.845.
            Data = new float?[1, 4, 10]
                {

                    {
                        {0.0F,-20F,-15F,-10F,-5.0F,0.0F,5.0F,6.0F,10F,15F},
                        {16F,0.62F,0.68F,0.75F,0.84F,0.92F,1.055F,1.06F,1.1F,1.1F},
                        {20F,0.57F,0.63F,0.69F,0.76F,0.845F,0.99F,1.0F,1.0F,1.0F},
                        {24F,0.52F,0.57F,0.63F,0.685F,0.755F,0.9F,0.91F,0.91F,0.91F}
                    }
                };
        }
    }
}
