
/*
 * Builds the second table of the pair in the same 5×4×6 layout as
 * SensibleHeatCapacityU_250PE1E8xS_60PN1E5x4. It uses identical block keys 23, 25, 27, 29, 32 and
 * the same column headers and row keys, but its own fifteen readings per block. The constructor is
 * the only code here; it sets Comment and then Data, both declared on TableBase.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>FROM FILE SM830211-05_captables.pdf, Page 5/21, 60,7/55,6
    /// U_250P-E1E8xS_60PT1E5x4_(RP140-200) 
    /// </summary>
    internal class SensibleHeatCapacityU_250PE1E8xS_60PT1E5x4 : TableBase
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public SensibleHeatCapacityU_250PE1E8xS_60PT1E5x4()
        {
            // This text is exactly the same as the sibling table's Comment, so Comment alone does
            // not tell the two tables apart.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            //таблица считана из файла SM830211-05_captables.pdf. Страница 5/21, 60,7/55,6
            //U_250P-E1E8xS_60PT1E5x4_(RP140-200)
            float?[,,] d = new float?[5, 4, 6]
            {
                {
                    { 23   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   9.7f,   9.7f,   9.4f,   9.2f,   7.7f },
                    { 19   ,   7.3f ,   7.4f ,   7.1f ,   6.8f ,   5.4f },
                    { 22   ,   5.1f ,   5.0f ,   4.9f ,   4.5f ,   3.3f }
                },
                {
                    { 25   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   11.6f,   11.6f,   11.2f,   11.0f,   8.6f },
                    { 19   ,   9.1f ,   9.2f ,   8.9f ,   8.6f ,   7.1f },
                    { 22   ,   6.8f ,   6.8f ,   6.6f ,   6.3f ,   4.9f }
                },
                {
                    { 27   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   13.4f,   13.5f,   13.1f,   12.2f,   8.9f },
                    { 19   ,   11f  ,   11f  ,   10.6f,   10.4f,   8.8f },
                    { 22   ,   8.7f ,   8.7f ,   8.3f ,   8.1f ,   6.5f }
                },
                {
                    { 29   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   13.8f,   13.8f,   13.3f,   12.4f,   9.0f },
                    { 19   ,   12.7f,   12.8f,   12.4f,   12.1f,   9.7f },
                    { 22   ,   10.4f,   10.4f,   10.1f,   9.9f ,   8.3f }
                },
                {
                    { 32   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   14.0f,   14.0f,   13.5f,   12.6f,   9.2f },
                    { 19   ,   12.9f,   13.0f,   12.6f,   12.3f,   9.8f },
                    { 22   ,   10.5f,   10.5f,   10.3f,   10.0f,   8.3f }
                }
            };

            // Every one of the 120 cells is given a literal, so no entry is null even though the
            // element type allows it. Example: d[2,1,5] lies in the block keyed 27, the row keyed
            // 16 and the column headed 46, and holds 8.9, where the sibling table holds 8.9 as
            // well. In the same block, row 19, column 25 reads 11 here against 12 there.
            Data = d;
        }
    }
}
