/*
 * Builds a capacity lookup table with the same source comment and the same numbers as
 * CoolingCapacityPerformanceU_200PE1E8xS_71PN1E5x3. Construction fills the inherited Comment and
 * Data, and everything else comes from TableBase.
 */
namespace Vrf.Core.DataTables
{
    //FROM FILE SM830211-05_captables.pdf
    class CoolingCapacityPerformanceU_200PE1E8xS_71PT1E5x3 : TableBase
    {
        /// <summary>
        /// Both fields are set here and nowhere else in this class.
        /// </summary>
        public CoolingCapacityPerformanceU_200PE1E8xS_71PT1E5x3()
        {
            #region Comment

            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            #endregion

            #region Data

            // Integer literals such as 25 or 8 convert implicitly to float?. No cell is null, and
            // every row has six entries. Column 0 holds the row key, and row 0 holds the block key
            // followed by the column headings. For example, data[4,3,5] is block E (key 32), row
            // 22, column 46, and gives 6.8.
            float?[,,] data =
            {
                
                #region A

                {
                  {23,  25,    30,    35,    40,    46},
                  {16, 8.1f,   7.9f,   7.6f,   7.2f,   6.3f},
                  {19, 8.5f,   8.3f,     8,   7.5f,   6.6f},
                  {22,    9,   8.7f,   8.3f,   7.8f,   6.8f}

                },

                #endregion

                #region B

                {
                    {25,   25,   30,   35,   40,   46},
                    {16, 8.1f,  7.9f,  7.6f,  7.2f,  6.3f},
                    {19, 8.5f,  8.3f,    8,  7.5f,  6.6f},
                    {22,    9,  8.7f,  8.3f,  7.8f,  6.8f},

                 },

                #endregion

                #region C
  
                {
                    {27,  25,   30,   35,   40,   46},
                    {16, 8.1f,  7.9f,  7.6f,  7.2f,  6.3f},
                    {19, 8.5f,  8.3f,    8,  7.5f,  6.6f},
                    {22,    9,  8.7f,  8.3f,  7.8f,  6.8f}
                },

                #endregion

                #region D
  
                {
                    {29,  25,   30,   35,   40,   46},
                    {16, 8.1f,  7.9f,  7.6f,  7.2f,  6.3f},
                    {19, 8.5f,  8.3f,    8,  7.5f,  6.6f},
                    {22,    9,  8.7f,  8.3f,  7.8f,  6.8f}
                },

                #endregion

                #region E

                {
                    {32,  25,   30,   35,   40,   46},
                    {16, 8.1f,  7.9f,  7.6f,  7.2f,  6.3f},
                    {19, 8.5f,  8.3f,    8,  7.5f,  6.6f},
                    {22,    9,  8.7f,  8.3f,  7.8f,  6.8f}
                },

                #endregion
          
            };

            #endregion
          
            // The trailing commas after some last rows are legal in C# and do not add rows. Each
            // block still has exactly four rows.
            this.Data = data;
        }
    }
}
