/*
 * Builds a fixed lookup grid for TableBase: the constructor sets a source label in Comment and a
 * 1×14×8 float? array in Data, and takes no input. Every cell is filled, so none is null.
 */
#region Using directives


#endregion

namespace Vrf.Core.DataTables {
  ///<summary>CLASS Hydroki corrected CoolingCapacity S=125 from CONSTRUCTIONNAME file Hydrokit_Captable_single_v1_0.xls</summary>
  internal class HydrokiCorrectedCoolingCapacityS125: TableBase{
    ///<summary>Contruktor</summary>
    public HydrokiCorrectedCoolingCapacityS125():base() {
    Comment="FROM FILE Hydrokit_Captable_single_v1_0.xls";
    // The first row is 0 plus seven ascending column keys, and each later row is a key followed by
    // seven values, so row 40 under key 18 gives 11.71. Rows -10 to 30 repeat unchanged.
    Data=new float?[ , , ]{{{0,7,10,15,18,20,25,30,},{-10,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},
      {-5,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},{0,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},
      {5,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},{10,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},
      {15,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},{20,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},
      {25,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},{30,8.2F,9.3F,11.18F,12.28F,12.68F,13.73F,14.74F,},
      {35,8.2F,9.3F,11.18F,12.28F,12.68F,13.64F,14.08F,},{40,8.2F,9.3F,11.18F,11.71F,11.84F,12.28F,12.68F,},
      {43,8.2F,9.3F,10.57F,10.96F,11.14F,11.54F,11.93F,},{46,8.2F,9.21F,9.91F,10.31F,10.44F,10.79F,11.18F,},}};
    }//public HydrokiCorrectedCoolingCapacityS125()
  }//CLASS HydrokiCorrectedCoolingCapacityS125
}//namespace Vrf.Core.DataTables
