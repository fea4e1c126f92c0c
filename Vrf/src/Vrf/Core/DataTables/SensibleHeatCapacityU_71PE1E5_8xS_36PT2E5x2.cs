/*
 * Supplies a second five-block sensible heat capacity grid with the same layout as the one above.
 * Each block's top-left cell is its Edb key, its top row gives five column headings, and each
 * lower row starts with an Ewb key.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_71PE1E5_8xS_36PT2E5x2 : TableBase
    {
        public SensibleHeatCapacityU_71PE1E5_8xS_36PT2E5x2()
        {
            this.Comment = @"FROM FILE SM830211-05_captables.pdf";

// Here Data[0,1,1] is 6.70, slightly above the matching cell of the first grid. From Edb 27 upward
// the Ewb 16 row stays at 8.10 down to 6.30, and the 29 and 32 blocks hold the same numbers.
this.Data = new float?[5, 4, 6]
{
#region
      //Edb
      {
            //Ewb
            {23.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,6.70f,6.70f,6.50f,6.40f,6.00f},
            {19.0f,4.90f,5.00f,4.80f,4.50f,4.20f},
            {22.0f,3.20f,3.10f,3.00f,2.80f,2.40f},
      },
      {
            //Ewb
            {25.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,7.80f,7.70f,7.60f,7.20f,6.30f},
            {19.0f,6.00f,5.90f,5.80f,5.60f,5.20f},
            {22.0f,4.30f,4.20f,4.10f,3.90f,3.50f},
      },
      {
            //Ewb
            {27.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,8.10f,7.90f,7.60f,7.20f,6.30f},
            {19.0f,7.00f,7.00f,6.80f,6.60f,6.30f},
            {22.0f,5.30f,5.20f,5.00f,4.80f,4.50f},
      },
      {
            //Ewb
            {29.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,8.10f,7.90f,7.60f,7.20f,6.30f},
            {19.0f,8.10f,8.00f,7.80f,7.50f,6.60f},
            {22.0f,6.40f,6.30f,6.00f,5.90f,5.60f},
      },
      {
            //Ewb
            {32.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,8.10f,7.90f,7.60f,7.20f,6.30f},
            {19.0f,8.10f,8.00f,7.80f,7.50f,6.60f},
            {22.0f,6.40f,6.30f,6.00f,5.90f,5.60f},
      },
#endregion
};
        }
    }
}
