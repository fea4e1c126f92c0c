// ReSharper disable once CheckNamespace


namespace Vrf.Core.DataTables
{
#pragma warning disable
    /// <summary>
    /// "FROM FILE SM830211-05_captables.pdf"
    /// </summary>
    internal class SensibleHeatCapacityU_140PEY1E8xS_71PT2E5x2 : TableBase
    {
     
        /// <summary>
        /// The constructor takes no input and computes nothing: it only sets the inherited Comment
        /// and Data to fixed values.
        /// </summary>
        public SensibleHeatCapacityU_140PEY1E8xS_71PT2E5x2() {

            Comment =       @"FROM FILE SM830211-05_captables.pdf";
            // Each of the 5 blocks is a 4 by 6 grid: cell [b,0,0] is the block's key, the rest of
            // row 0 holds the column keys 25 to 43, and column 0 of rows 1 to 3 holds the row keys
            // 16, 19 and 22. For example, block 27, row 19, column 35 reads 11.2f at [2,2,3].
            float?[,,] data = new float?[5, 4, 6]
            {
{            {23,25,30,35,40,43} ,
{16,10.3f,10.4f,10.1f,9.7f,8.2f} ,
{19,8.1f,8,7.7f,7.3f,5.8f} ,
{22,5.7f,5.7f,5.4f,5,3.7f} ,
}
,
{            {25,25,30,35,40,43} ,
{16,12.2f,12.2f,11.9f,11.6f,9.2f} ,
{19,9.8f,9.8f,9.5f,9.1f,7.6f} ,
{22,7.4f,7.5f,7.2f,6.8f,5.3f} ,
}
,
{            {27,25,30,35,40,43} ,
{16,14.2f,14.2f,13.8f,13.1f,9.5f} ,
{19,11.7f,11.6f,11.2f,11.1f,9.3f} ,
{22,9.2f,9.3f,8.9f,8.6f,7f} ,
}
,
{            {29,25,30,35,40,43} ,
{16,14.8f,14.8f,14.3f,13.3f,9.7f} ,
{19,13.3f,13.4f,13,12.8f,10.4f} ,
{22,11f,11f,10.7f,10.3f,8.5f} ,
}
,
{            {32,25,30,35,40,43} ,
{16,15,15,14.5f,13.4f,9.8f} ,
{19,13.6f,13.7f,13.1f,12.9f,10.5f} ,
{22,11.2f,11.2f,10.9f,10.4f,8.7f} ,
}
,};
            // Keys and values share one array, so the values sit at indices 1 to 3 and 1 to 5 of
            // each block; no cell here is null despite the nullable type.
            Data = data;
        }


    }
#pragma warning restore
}
