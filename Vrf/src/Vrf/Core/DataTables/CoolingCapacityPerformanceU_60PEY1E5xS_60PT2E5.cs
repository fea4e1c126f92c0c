
/*
 * Builds one constant lookup grid in a parameterless constructor and stores it in the Data member
 * inherited from TableBase, with a source note in Comment. No arguments or outside state affect
 * the values.
 */
namespace Vrf.Core.DataTables
{
#region 超高静压形室内机制冷能力表
    /// <summary>
    /// 冷量室内机EC [i][j][k]
    /// 外机 U-6PEY1E5A + 内机 S-6PT2E5A 超高静压形
    /// </summary>
    class CoolingCapacityPerformanceU_60PEY1E5xS_60PT2E5 : TableBase
    {
        public CoolingCapacityPerformanceU_60PEY1E5xS_60PT2E5()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // The grid is [5,4,6], indexed [i,j,k]. In each block, row 0 begins with a per-block
            // value (23, 25, 27, 29 or 32) followed by 25, 30, 35, 40 and 43. Rows 1 to 3 begin
            // with 16.0, 19.0 and 22.0. So indata[4,3,5] is 5.9f and indata[4,0,0] is 32. All
            // blocks share the same values apart from that first entry.
            float?[,,] indata = 
            {
                {
                    {23,    25,    30,    35,    40,    43},
                    {16.0f, 7.1f,  6.8f,  6.5f,  5.5f,  5.0f},
                    {19.0f, 7.7f,  7.3f,  7.0f,  5.9f,  5.4f},
                    {22.0f, 8.4f,  8.0f,  7.6f,  6.5f,  5.9f},
                },
                {
                    {25,    25,    30,    35,    40,    43},
                    {16.0f, 7.1f,  6.8f,  6.5f,  5.5f,  5.0f},
                    {19.0f, 7.7f,  7.3f,  7.0f,  5.9f,  5.4f},
                    {22.0f, 8.4f,  8.0f,  7.6f,  6.5f,  5.9f},
                },
                {
                    {27,    25,    30,    35,    40,    43},
                    {16.0f, 7.1f,  6.8f,  6.5f,  5.5f,  5.0f},
                    {19.0f, 7.7f,  7.3f,  7.0f,  5.9f,  5.4f},
                    {22.0f, 8.4f,  8.0f,  7.6f,  6.5f,  5.9f},
                },
                {
                    {29,    25,    30,    35,    40,    43},
                    {16.0f, 7.1f,  6.8f,  6.5f,  5.5f,  5.0f},
                    {19.0f, 7.7f,  7.3f,  7.0f,  5.9f,  5.4f},
                    {22.0f, 8.4f,  8.0f,  7.6f,  6.5f,  5.9f},
                },
                {
                    {32,    25,    30,    35,    40,    43},
                    {16.0f, 7.1f,  6.8f,  6.5f,  5.5f,  5.0f},
                    {19.0f, 7.7f,  7.3f,  7.0f,  5.9f,  5.4f},
                    {22.0f, 8.4f,  8.0f,  7.6f,  6.5f,  5.9f},
                },
            };
            // Data is given the array reference itself, so no copy is made.
            Data = indata;
        }
    }
#endregion
}
