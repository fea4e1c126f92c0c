/*
 * Stores a fixed grid for TableBase with the same column keys as the cooling-capacity tables: the
 * constructor sets only Comment and Data.
 */
#region Using directives


#endregion

namespace Vrf.Core.DataTables {
  ///<summary>CLASS Hydrokit CoolingPowerInput S=125 from CONSTRUCTIONNAME file Hydrokit_Captable_single_v1_0.xls</summary>
  internal class HydrokitCoolingPowerInputS125: TableBase{
    ///<summary>Contruktor</summary>
    public HydrokitCoolingPowerInputS125():base() {
    Comment="FROM FILE Hydrokit_Captable_single_v1_0.xls";
    // No cell exceeds 4.22, and no value falls moving down a column. Rows 35 to 46 reach that
    // ceiling at their higher keys, and row 30 under key 10 gives 2.33.
    Data=new float?[ , , ]{{{0,7,10,15,18,20,25,30,},{-10,1.29F,1.47F,1.76F,1.94F,2.01F,2.17F,2.33F,},
      {-5,1.3F,1.47F,1.77F,1.94F,2.01F,2.17F,2.33F,},{0,1.3F,1.48F,1.77F,1.95F,2.01F,2.18F,2.34F,},
      {5,1.31F,1.49F,1.78F,1.95F,2.02F,2.18F,2.34F,},{10,1.33F,1.5F,1.79F,1.96F,2.03F,2.19F,2.35F,},
      {15,1.38F,1.54F,1.82F,2,2.06F,2.21F,2.37F,},{20,1.54F,1.68F,1.93F,2.08F,2.14F,2.28F,2.43F,},
      {25,1.61F,1.82F,2.18F,2.41F,2.49F,2.7F,2.92F,},{30,2.07F,2.33F,2.79F,3.08F,3.18F,3.45F,3.72F,},
      {35,2.56F,2.89F,3.46F,3.8F,3.93F,4.22F,4.22F,},{40,3.06F,3.46F,4.14F,4.22F,4.22F,4.22F,4.22F,},
      {43,3.39F,3.83F,4.22F,4.22F,4.22F,4.22F,4.22F,},{46,3.73F,4.18F,4.22F,4.22F,4.22F,4.22F,4.22F,},}};
    }//public HydrokitCoolingPowerInputS125()
  }//CLASS HydrokitCoolingPowerInputS125
}//namespace Vrf.Core.DataTables
