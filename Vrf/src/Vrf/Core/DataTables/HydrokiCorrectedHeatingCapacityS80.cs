/*
 * Provides a constant grid for TableBase, shaped like the S125 heating table: the constructor
 * fills Comment and Data and does nothing else.
 */
#region Using directives


#endregion

namespace Vrf.Core.DataTables {
  ///<summary>CLASS Hydroki corrected HeatingCapacity S=80 from CONSTRUCTIONNAME file Hydrokit_Captable_single_v1_0.xls</summary>
  internal class HydrokiCorrectedHeatingCapacityS80: TableBase{
    ///<summary>Contruktor</summary>
    public HydrokiCorrectedHeatingCapacityS80():base() {
    // Runs after base(), so this text replaces any label the base constructor set.
    Comment="FROM FILE Hydrokit_Captable_single_v1_0.xls";
    // Row 0 under key 38 gives 7.75. Within every row the values fall as the column key rises, and
    // rows 15 and 18 are equal.
    Data=new float?[ , , ]{{{0,25,30,33,35,38,40,45,},{-20,5.5F,4.88F,4.52F,4.24F,3.85F,3.56F,2.84F,},
      {-15,6.57F,5.84F,5.39F,5.08F,4.6F,4.29F,3.42F,},{-10,7.38F,6.99F,6.46F,6.09F,5.53F,5.14F,4.13F,},
      {-5,8.28F,7.72F,7.38F,7.16F,6.51F,6.06F,4.86F,},{-2.5F,8.79F,8.17F,7.83F,7.61F,7.1F,6.6F,5.31F,},
      {0,9.35F,8.67F,8.31F,8.08F,7.75F,7.21F,5.56F,},{2,9.8F,9.12F,8.73F,8.48F,7.86F,7.21F,5.56F,},
      {5,10.55F,9.82F,9.4F,8.84F,7.86F,7.21F,5.56F,},{6,10.84F,10.08F,9.49F,8.84F,7.86F,7.21F,5.56F,},
      {7.5F,11.26F,10.47F,9.49F,8.84F,7.86F,7.21F,5.56F,},{10,11.99F,10.47F,9.49F,8.84F,7.86F,7.21F,5.56F,},
      {15,12.13F,10.47F,9.49F,8.84F,7.86F,7.21F,5.56F,},{18,12.13F,10.47F,9.49F,8.84F,7.86F,7.21F,5.56F,},}};
    }//public HydrokiCorrectedHeatingCapacityS80()
  }//CLASS HydrokiCorrectedHeatingCapacityS80
}//namespace Vrf.Core.DataTables
