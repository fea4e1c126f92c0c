// ReSharper disable once CheckNamespace


namespace Vrf.Core.DataTables
{
#pragma warning disable
    /// <summary>
    /// "FROM FILE SM830211-05_captables.pdf"
    /// </summary>
    internal class SensibleHeatCapacityU_140PEY1E8xS_71PU1E5x2 : TableBase
    {
     
        /// <summary>
        /// Like the other table, this constructor only sets the inherited Comment and Data to fixed
        /// values, and computes nothing.
        /// </summary>
        public SensibleHeatCapacityU_140PEY1E8xS_71PU1E5x2() {

            Comment =       @"FROM FILE SM830211-05_captables.pdf";
            // The layout and keys match the other table: 5 blocks keyed 23 to 32 in cell [b,0,0],
            // column keys 25 to 43 in row 0, and row keys 16, 19 and 22 in column 0. Only the
            // values differ; for example, block 32, row 22, column 43 reads 9f at [4,3,5].
            float?[,,] data = new float?[5, 4, 6]
            {
{            {23,25,30,35,40,43} ,
{16,11,11,10.8f,10.5f,8.3f} ,
{19,8.3f,8.3f,8.1f,7.7f,5.9f} ,
{22,5.6f,5.6f,5.4f,5,3.7f} ,
}
,
{            {25,25,30,35,40,43} ,
{16,13.1f,13.2f,12.9f,12.7f,9.3f} ,
{19,10.4f,10.4f,10.1f,9.7f,7.6f} ,
{22,7.6f,7.7f,7.4f,7,5.4f} ,
}
,
{            {27,25,30,35,40,43} ,
{16,15.1f,15.1f,14.5f,13.5f,9.9f} ,
{19,12.5f,12.6f,12.2f,12,9.5f} ,
{22,9.8f,9.9f,9.5f,9.1f,7f} ,
}
,
{            {29,25,30,35,40,43} ,
{16,15.3f,15.3f,14.7f,13.7f,10f} ,
{19,14.7f,14.7f,14.1f,13.9f,10.4f} ,
{22,11.8f,11.9f,11.5f,11.2f,8.9f} ,
}
,
{            {32,25,30,35,40,43} ,
{16,15.5f,15.5f,14.9f,13.9f,10.2f} ,
{19,14.9f,14.8f,14.4f,14.1f,10.6f} ,
{22,12f,12.1f,11.7f,11.4f,9f} ,
}
,};
            // Every cell is filled, so this table holds no null entries even though it uses the
            // nullable element type.
            Data = data;
        }


    }
#pragma warning restore
}
