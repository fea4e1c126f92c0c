/*
 * Supplies a fixed grid to TableBase: the constructor sets Comment and a 1×14×8 float? array in
 * Data, with no computation or input.
 */
#region Using directives


#endregion

namespace Vrf.Core.DataTables {
  ///<summary>CLASS Hydroki corrected HeatingCapacity S=125 from CONSTRUCTIONNAME file Hydrokit_Captable_single_v1_0.xls</summary>
  internal class HydrokiCorrectedHeatingCapacityS125: TableBase{
    ///<summary>Contruktor</summary>
    public HydrokiCorrectedHeatingCapacityS125():base() {
    Comment="FROM FILE Hydrokit_Captable_single_v1_0.xls";
    // The first row is 0 then column keys 25 to 45, and later rows start with keys -20 to 18,
    // including -2.5 and 7.5. Row -5 under key 33 gives 11.54, and rows 15 and 18 repeat.
    Data=new float?[ , , ]{{{0,25,30,33,35,38,40,45,},{-20,8.6F,7.63F,7.06F,6.62F,6.01F,5.57F,4.43F,},
      {-15,10.26F,9.12F,8.42F,7.94F,7.19F,6.71F,5.35F,},{-10,11.54F,10.92F,10.09F,9.52F,8.64F,8.03F,6.45F,},
      {-5,12.94F,12.06F,11.54F,11.18F,10.18F,9.47F,7.59F,},{-2.5F,13.73F,12.76F,12.24F,11.89F,11.1F,10.31F,8.29F,},
      {0,14.61F,13.55F,12.98F,12.63F,12.11F,11.27F,8.68F,},{2,15.31F,14.25F,13.64F,13.25F,12.28F,11.27F,8.68F,},
      {5,16.49F,15.35F,14.69F,13.82F,12.28F,11.27F,8.68F,},{6,16.93F,15.75F,14.82F,13.82F,12.28F,11.27F,8.68F,},
      {7.5F,17.59F,16.36F,14.82F,13.82F,12.28F,11.27F,8.68F,},{10,18.73F,16.36F,14.82F,13.82F,12.28F,11.27F,8.68F,},
      {15,18.95F,16.36F,14.82F,13.82F,12.28F,11.27F,8.68F,},{18,18.95F,16.36F,14.82F,13.82F,12.28F,11.27F,8.68F,},}};
    }//public HydrokiCorrectedHeatingCapacityS125()
  }//CLASS HydrokiCorrectedHeatingCapacityS125
}//namespace Vrf.Core.DataTables
