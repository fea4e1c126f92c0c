/*
 * Builds one fixed grid of nullable floats and stores it, along with a source note, in the Comment
 * and Data members inherited from TableBase; the constructor holds all the logic.
 */
#region Using Directives


#endregion

namespace Vrf.Core.DataTables
{
  internal class CoolingPowerConsumptionU_140PEY1E8xS_71PT2E5x2:TableBase
    {
    public CoolingPowerConsumptionU_140PEY1E8xS_71PT2E5x2()
    {
      Comment = @"FROM FILE SM830211-05_captables.pdf";
      // Each of the 5 slices is keyed by [k,0,0], with column keys in [k,0,1..5], row keys in
      // [k,1..3,0] and values in the rest, so [2,2,3] is 5.70 at slice 27, row 19, column 35.
      float?[,,] coolingPowerConsumptionTable = new float?[5,4,6]
      {
        { 
          { 23,25,30,35,40,43},
          { 16, 4.63f, 4.97f, 5.29f, 5.50f, 4.49f},
          { 19, 4.82f, 5.18f, 5.51f, 5.73f, 4.69f},
          { 22, 4.99f, 5.36f, 5.70f, 5.93f, 4.85f}
        },
        { 
          { 25,25,30,35,40,43},
          { 16, 4.70f, 5.05f, 5.38f, 5.59f, 4.57f},
          { 19, 4.91f, 5.27f, 5.61f, 5.83f, 4.77f},
          { 22, 5.08f, 5.45f, 5.80f, 6.03f, 4.93f}
        },
        { 
          { 27, 25,30,35,40,43},
          { 16, 4.78f, 5.14f, 5.46f, 5.68f, 4.64f},
          { 19, 4.99f, 5.36f, 5.70f, 5.93f, 4.85f},
          { 22, 5.16f, 5.54f, 5.90f, 6.13f, 5.01f}
        },
        { 
          { 29,25,30,35,40,43},
          { 16, 4.79f, 5.15f, 5.48f, 5.70f, 4.66f},
          { 19, 5.00f, 5.37f, 5.71f, 5.94f, 4.86f},
          { 22, 5.17f, 5.56f, 5.91f, 6.15f, 5.02f}
        },
        { 
          { 32,25,30,35,40,43},
          { 16, 4.81f, 5.16f, 5.49f, 5.71f, 4.67f},
          { 19, 5.01f, 5.38f, 5.73f, 5.96f, 4.87f},
          { 22, 5.19f, 5.57f, 5.93f, 6.16f, 5.04f}
        }
      }; // U-140PEY1E8xS-71PT2E5x2
      // Data gets the whole grid, keys included, not just the values.
      Data = coolingPowerConsumptionTable;

    }
  }
}
