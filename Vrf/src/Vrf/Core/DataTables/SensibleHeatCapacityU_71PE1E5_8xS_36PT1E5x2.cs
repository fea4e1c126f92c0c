/*
 * Holds one fixed sensible heat capacity grid for a TableBase subclass, filled once in the
 * constructor. The grid has five blocks, each keyed by the Edb value in its top-left cell. In each
 * block the top row gives five column headings, and each lower row starts with an Ewb key followed
 * by five capacities.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_71PE1E5_8xS_36PT1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_71PE1E5_8xS_36PT1E5x2()
        {
            this.Comment = @"FROM FILE SM830211-05_captables.pdf";

// Indices run [block, row, column], so Data[0,1,1] is 6.30: the value at Edb 23, Ewb 16 and
// heading 25. Each row falls as the heading rises, and the 29 and 32 blocks hold the same numbers.
this.Data = new float?[5, 4, 6]
{
#region
      //Edb
      {
            //Ewb
            {23.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,6.30f,6.30f,6.10f,6.00f,5.60f},
            {19.0f,4.60f,4.70f,4.50f,4.30f,4.00f},
            {22.0f,3.00f,2.90f,2.80f,2.60f,2.30f},
      },
      {
            //Ewb
            {25.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,7.30f,7.20f,7.10f,7.00f,6.30f},
            {19.0f,5.70f,5.60f,5.40f,5.30f,4.90f},
            {22.0f,4.10f,4.00f,3.80f,3.60f,3.30f},
      },
      {
            //Ewb
            {27.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,8.10f,7.90f,7.60f,7.20f,6.30f},
            {19.0f,6.60f,6.60f,6.40f,6.20f,5.90f},
            {22.0f,5.00f,4.90f,4.70f,4.50f,4.20f},
      },
      {
            //Ewb
            {29.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,8.10f,7.90f,7.60f,7.20f,6.30f},
            {19.0f,7.60f,7.50f,7.30f,7.20f,6.60f},
            {22.0f,6.00f,5.90f,5.60f,5.50f,5.20f},
      },
      {
            //Ewb
            {32.0f,25.0f,30.0f,35.0f,40.0f,46.0f},
            {16.0f,8.10f,7.90f,7.60f,7.20f,6.30f},
            {19.0f,7.60f,7.50f,7.30f,7.20f,6.60f},
            {22.0f,6.00f,5.90f,5.60f,5.50f,5.20f},
      },
#endregion
};
        }
    }
}
