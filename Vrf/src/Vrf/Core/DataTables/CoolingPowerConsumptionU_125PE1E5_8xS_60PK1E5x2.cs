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
    class CoolingPowerConsumptionU_125PE1E5_8xS_60PK1E5x2 : TableBase{

        /// <summary>
        /// Values are fixed literals, so any change to a factor passes straight into the sizing
        /// figures read from this table.
        /// </summary>
        public CoolingPowerConsumptionU_125PE1E5_8xS_60PK1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The first row of each block is its header. Its first cell is the block key (23 to
            // 32) and its other cells are the column keys 25, 30, 35, 40 and 46. Each later row
            // starts with its row key (16, 19 or 22), followed by five factors. For example, block
            // 23, row 19, column 35 holds 4.45f. Keys share the array with the factors, so a
            // lookup has to skip the header row and index 0 of each row. A C# rectangular
            // initializer needs every block to be 4 by 6.
            Data = new float?[,,]{ 
        
            { { 23, 25, 30, 35, 40, 46, },
              { 16, 3.73f, 4.01f, 4.27f, 4.44f, 3.63f, },
              { 19, 3.89f, 4.18f, 4.45f, 4.63f, 3.78f, },
              { 22, 4.03f, 4.33f, 4.6f, 4.79f, 3.91f, },
              },

            { { 25, 25, 30, 35, 40, 46, },
              { 16, 3.8f, 4.08f, 4.34f, 4.51f, 3.69f, },
              { 19, 3.96f, 4.25f, 4.52f, 4.71f, 3.85f, },
              { 22, 4.1f, 4.4f, 4.68f, 4.87f, 3.98f, },
              },

            { { 27, 25, 30, 35, 40, 46, },
              { 16, 3.86f, 4.15f, 4.41f, 4.59f, 3.75f, },
              { 19, 4.03f, 4.32f, 4.6f, 4.78f, 3.91f, },
              { 22, 4.16f, 4.47f, 4.76f, 4.95f, 4.05f, },
              },

            { { 29, 25, 30, 35, 40, 46, },
              { 16, 3.87f, 4.16f, 4.42f, 4.6f, 3.76f, },
              { 19, 4.03f, 4.33f, 4.61f, 4.8f, 3.92f, },
              { 22, 4.17f, 4.48f, 4.77f, 4.96f, 4.06f, },
              },

            { { 32, 25, 30, 35, 40, 46, },
              { 16, 3.88f, 4.17f, 4.43f, 4.61f, 3.77f, },
              { 19, 4.04f, 4.35f, 4.62f, 4.81f, 3.93f, },
              { 22, 4.18f, 4.5f, 4.78f, 4.97f, 4.07f, },
              },
            
            };
 
        }
    }
}
