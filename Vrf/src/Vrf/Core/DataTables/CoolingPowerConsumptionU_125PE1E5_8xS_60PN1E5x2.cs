using System.Collections.Generic;

namespace Vrf.Core.DataTables{
    //NO. 113
    // models:PU-125PE1E5(-BS)(-BSC), PU-200PEE5(-LS)(-LSC), PUHY-300TMHA(-BS)(-BSC)
    // POWER CONSUMPTION
    // (COOLING)-MULTIPLE FACTOR
    //      内外温度差
    //下記の机上計算は、代表的なシステム構成での計算です。
    //システム構成によっては、計算値の最大0.5%の誤差が生じる場合があります。
    //容量の選定には、2009年10月発行のチェックリストを使用して下さい。
    //The above calculation is based on a typical system setup.
    //Actual results may deviate by as much as 0.5% of this calculation depending on the setup of the system
    //For concering cap acity selection, please use "Check List" that was issued on Oct.2009.


    // -------  FROM SM830211-05_captables.pdf -------
    
    /// <summary>
    /// 冷房時必要系3馬力数
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "_8x")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "_60PK")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "_60PN")]
    class CoolingPowerConsumptionU_125PE1E5_8xS_60PN1E5x2 : TableBase{

        /// <summary>
        /// Values are fixed literals with the same keys as the PK1E5x2 table, so one index reads
        /// the matching cell in either table.
        /// </summary>
        public CoolingPowerConsumptionU_125PE1E5_8xS_60PN1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Same layout as the PK1E5x2 table: a header row per block (block key, then column
            // keys 25 to 46), then rows of row key plus five factors. For example, block 23, row
            // 19, column 35 holds 4.64f here, where the PK1E5x2 table has 4.45f. Every block must
            // stay 4 by 6 for the rectangular array to compile.
            Data = new float?[,,]{ 
        
            { { 23, 25, 30, 35, 40, 46, },
              { 16, 3.9f, 4.18f, 4.45f, 4.63f, 3.78f, },
              { 19, 4.06f, 4.36f, 4.64f, 4.83f, 3.95f, },
              { 22, 4.2f, 4.52f, 4.8f, 5.0f, 4.08f, },
              },

            { { 25, 25, 30, 35, 40, 46, },
              { 16, 3.96f, 4.26f, 4.53f, 4.71f, 3.85f, },
              { 19, 4.13f, 4.44f, 4.72f, 4.91f, 4.01f, },
              { 22, 4.27f, 4.59f, 4.88f, 5.08f, 4.15f, },
              },

            { { 27, 25, 30, 35, 40, 46, },
              { 16, 4.03f, 4.33f, 4.6f, 4.79f, 3.92f, },
              { 19, 4.2f, 4.51f, 4.8f, 4.99f, 4.08f, },
              { 22, 4.35f, 4.67f, 4.97f, 5.16f, 4.22f, },
              },

            { { 29, 25, 30, 35, 40, 46, },
              { 16, 4.04f, 4.34f, 4.61f, 4.8f, 3.92f, },
              { 19, 4.21f, 4.52f, 4.81f, 5.0f, 4.09f, },
              { 22, 4.36f, 4.68f, 4.98f, 5.18f, 4.23f, },
              },

            { { 32, 25, 30, 35, 40, 46, },
              { 16, 4.05f, 4.35f, 4.62f, 4.81f, 3.93f, },
              { 19, 4.22f, 4.53f, 4.82f, 5.02f, 4.1f, },
              { 22, 4.37f, 4.69f, 4.99f, 5.19f, 4.24f, },
              },
            
            };
 
        }

    }
}
