/*
 * Holds one fixed capacity lookup table. The constructor sets the inherited Comment to the source
 * text and the inherited Data to a five-block grid of nullable floats, so every instance carries
 * the same values through the TableBase members.
 */
namespace Vrf.Core.DataTables
{
    //FROM FILE SM830211-05_captables.pdf
    class CoolingCapacityPerformanceU_200PE1E8xS_71PN1E5x3 : TableBase
    {
        /// <summary>
        /// The class has no other members, so the table exists only through this constructor's two
        /// assignments.
        /// </summary>
        public CoolingCapacityPerformanceU_200PE1E8xS_71PN1E5x3()
        {
            #region Comment

            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            #endregion

            #region Data

            // Read as data[block, row, column] with shape 5×4×6. C# rejects a block of any other
            // size, so a new row or column must be added to all five blocks. Row 0 starts with the
            // block's own key (23, 25, 27, 29, 32), followed by column headings 25–46. Rows 1–3
            // start with 16, 19 and 22. For example, data[2,1,3] is block C, row 16, column 35,
            // and gives 7.6.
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
          
            // Outside cell [block,0,0], all five blocks hold identical values. A lookup therefore
            // returns the same capacity whichever block key it matches.
            this.Data = data;
        }
    }
}
