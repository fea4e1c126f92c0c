
/*
 * Holds a single fixed lookup table. The constructor does all the work by setting the inherited
 * TableBase members Comment and Data from constants, so every instance carries the same 5×4×6 grid
 * and takes no input.
 */
namespace Vrf.Core.DataTables
{
#region 高静压形室内机制冷能力表
    /// <summary>
    /// 冷量室内机EC [i][j][k]
    /// 外机 U-6PEY1E5A + 内机 S-6PT1E5A 高静压形
    /// </summary>
    class CoolingCapacityPerformanceU_60PEY1E5xS_60PT1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_60PEY1E5xS_60PT1E5()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";

            // The rectangular literal has dimensions [5,4,6]: five blocks, each with four rows of
            // six values, indexed [i,j,k]. For example, indata[2,0,0] is 27 and indata[0,1,1] is
            // 7.1f. The blocks differ only in their first entry (23, 25, 27, 29 and 32), and the
            // other 23 values are the same in every block. Integer literals convert implicitly to
            // float?, and no entry is null.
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
            // Data is given a reference to this array, not a copy.
            Data = indata;
        }
    }
#endregion
}
