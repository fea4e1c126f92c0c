
/*
 * Fills a lookup table by building a 5×4×6 nullable-float array in the constructor and handing it,
 * with a source note, to the TableBase members Comment and Data. Each of the five blocks has its
 * own key in cell [b,0,0], which runs 23, 25, 27, 29, 32 from block 0 to block 4. The column keys
 * sit in [b,0,1..5], the row keys in [b,1..3,0], and readings fill the remaining fifteen cells of
 * each block.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// FROM FILE SM830211-05_captables.pdf, Page 5/21, 60,7/55,6
    /// U_250P-E1E8xS_60PN1E5x4_(RP140-200)
    /// </summary>
    internal class SensibleHeatCapacityU_250PE1E8xS_60PN1E5x4 : TableBase
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public SensibleHeatCapacityU_250PE1E8xS_60PN1E5x4()
        {
            // Only the source document name goes into Comment; the page and model details are kept
            // in the code comments and are not stored.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            //таблица считана из файла SM830211-05_captables.pdf. Страница 5/21, 60,7/55,6
            //U_250P-E1E8xS_60PN1E5x4_(RP140-200)
            float?[,,] d = new float?[5, 4, 6]
            {
                {
                    { 23   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   10.4f,   10.5f,   10.2f,   10.0f,   8.3f },
                    { 19   ,   7.7f ,   7.7f ,   7.4f ,   7.2f ,   5.9f },
                    { 22   ,   4.9f ,   4.9f ,   4.7f ,   4.4f ,   3.2f }
                },
                {
                    { 25   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   12.7f,   12.8f,   12.4f,   11.8f,   8.6f },
                    { 19   ,   9.8f ,   9.8f ,   9.5f ,   9.3f ,   7.8f },
                    { 22   ,   7.0f ,   6.9f ,   6.8f ,   6.5f ,   5.1f }
                },
                {
                    { 27   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   13.6f,   13.6f,   13.1f,   12.2f,   8.9f },
                    { 19   ,   12f  ,   12.1f,   11.6f,   11.5f,   9.5f },
                    { 22   ,   9.2f ,   9.3f ,   8.9f ,   8.7f ,   7.1f }
                },
                {
                    { 29   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   13.8f,   13.8f,   13.3f,   12.4f,   9.0f },
                    { 19   ,   14.1f,   14.1f,   13.6f,   13.2f,   9.7f },
                    { 22   ,   11.2f,   11.3f,   11.0f,   10.7f,   9.2f }
                },
                {
                    { 32   ,   25  ,   30  ,   35  ,   40  ,   46  },
                    { 16   ,   14.0f,   14.0f,   13.5f,   12.6f,   9.2f },
                    { 19   ,   14.3f,   14.3f,   13.8f,   13.4f,   9.8f },
                    { 22   ,   11.4f,   11.5f,   11.1f,   10.9f,   9.3f }
                }
            };

            // Data is assigned only after the array is fully built. Row 0 of every block repeats
            // 25, 30, 35, 40, 46, and column 0 of rows 1 to 3 holds 16, 19, 22, so index 0 on both
            // inner axes holds keys, not readings. Example: d[1,2,3] lies in the block keyed 25,
            // the row keyed 19 and the column headed 35, and holds 9.5.
            Data = d;
        }
    }
}
