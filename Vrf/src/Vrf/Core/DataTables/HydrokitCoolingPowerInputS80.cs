/*
 * Defines a constant grid for TableBase in the layout of the S125 power-input table: the
 * constructor assigns Comment and Data only.
 */
#region Using directives


#endregion

namespace Vrf.Core.DataTables {
  ///<summary>CLASS Hydrokit CoolingPowerInput S=80 from CONSTRUCTIONNAME file Hydrokit_Captable_single_v1_0.xls</summary>
  internal class HydrokitCoolingPowerInputS80: TableBase{
    ///<summary>Contruktor</summary>
    public HydrokitCoolingPowerInputS80():base() {
    // Set after base() returns, so it overrides any label assigned there.
    Comment="FROM FILE Hydrokit_Captable_single_v1_0.xls";
    // Values top out at 2.7, first reached in row 35 at key 25, and row 20 under key 18 gives
    // 1.33.
    Data=new float?[ , , ]{{{0,7,10,15,18,20,25,30,},{-10,0.83F,0.94F,1.13F,1.24F,1.29F,1.39F,1.49F,},
      {-5,0.83F,0.94F,1.13F,1.24F,1.29F,1.39F,1.49F,},{0,0.83F,0.95F,1.13F,1.25F,1.29F,1.39F,1.5F,},
      {5,0.84F,0.95F,1.14F,1.25F,1.29F,1.4F,1.5F,},{10,0.85F,0.96F,1.15F,1.26F,1.3F,1.4F,1.5F,},
      {15,0.88F,0.99F,1.17F,1.28F,1.32F,1.42F,1.52F,},{20,0.99F,1.08F,1.23F,1.33F,1.37F,1.46F,1.56F,},
      {25,1.03F,1.17F,1.4F,1.54F,1.59F,1.73F,1.87F,},{30,1.32F,1.49F,1.79F,1.97F,2.04F,2.21F,2.38F,},
      {35,1.64F,1.85F,2.21F,2.43F,2.52F,2.7F,2.7F,},{40,1.96F,2.21F,2.65F,2.7F,2.7F,2.7F,2.7F,},
      {43,2.17F,2.45F,2.7F,2.7F,2.7F,2.7F,2.7F,},{46,2.39F,2.68F,2.7F,2.7F,2.7F,2.7F,2.7F,},}};
    }//public HydrokitCoolingPowerInputS80()
  }//CLASS HydrokitCoolingPowerInputS80
}//namespace Vrf.Core.DataTables
