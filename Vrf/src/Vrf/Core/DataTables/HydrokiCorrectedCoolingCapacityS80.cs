/*
 * Holds a fixed grid in the same layout as the S125 cooling table: the constructor only assigns
 * Comment and Data, and all 1×14×8 cells are non-null.
 */
#region Using directives


#endregion

namespace Vrf.Core.DataTables {
  ///<summary>CLASS Hydroki corrected CoolingCapacity S=80 from CONSTRUCTIONNAME file Hydrokit_Captable_single_v1_0.xls</summary>
  internal class HydrokiCorrectedCoolingCapacityS80: TableBase{
    ///<summary>Contruktor</summary>
    public HydrokiCorrectedCoolingCapacityS80():base() {
    // Assigned after base() has run, so it overrides any label the base constructor set.
    Comment="FROM FILE Hydrokit_Captable_single_v1_0.xls";
    // Row 46 under key 10 gives 5.89. Rows -10 to 30 are identical, and values shrink only from
    // row 35 on.
    Data=new float?[ , , ]{{{0,7,10,15,18,20,25,30,},{-10,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},
      {-5,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},{0,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},
      {5,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},{10,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},
      {15,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},{20,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},
      {25,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},{30,5.25F,5.95F,7.16F,7.86F,8.11F,8.79F,9.43F,},
      {35,5.25F,5.95F,7.16F,7.86F,8.11F,8.73F,9.01F,},{40,5.25F,5.95F,7.16F,7.49F,7.58F,7.86F,8.11F,},
      {43,5.25F,5.95F,6.76F,7.02F,7.13F,7.38F,7.64F,},{46,5.25F,5.89F,6.34F,6.6F,6.68F,6.91F,7.16F,},}};
    }//public HydrokiCorrectedCoolingCapacityS80()
  }//CLASS HydrokiCorrectedCoolingCapacityS80
}//namespace Vrf.Core.DataTables
