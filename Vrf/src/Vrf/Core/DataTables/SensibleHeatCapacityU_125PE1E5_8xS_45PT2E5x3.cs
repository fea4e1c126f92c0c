/*
 * Builds one fixed lookup table of nullable floats when the class is constructed and hands it,
 * with a source note, to the inherited Data and Comment members. The array is shaped 5×4×6: the
 * first index picks one of five blocks, and inside each block row 0 and column 0 act as headers
 * around a 3×5 body of values. Nothing is computed; every one of the 120 cells is set from a
 * literal, so none stays null.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// FROM FILE SM830211-05_captables.pdf
    /// </summary>
    internal class SensibleHeatCapacityU_125PE1E5_8xS_45PT2E5x3:TableBase
    {
        /// <summary>
        /// Runs all the assignments on each construction, so every instance gets its own freshly
        /// filled array rather than sharing one.
        /// </summary>
        public SensibleHeatCapacityU_125PE1E5_8xS_45PT2E5x3()
        {
        	Comment = "FROM FILE SM830211-05_captables.pdf";
            // Dimensions are [block, row, column]: cell [b,0,0] holds the block's own key,
            // [b,0,1..5] the five column keys, [b,1..3,0] the three row keys and [b,1..3,1..5] the
            // body, so changing how many keys there are means changing these sizes too.
            float?[,,] data = new float?[5,4,6];
            #region Initialize data
            //  0	    0	    0		23	        25	        30	        35      40      46
        	data[0,0,0] = 23;
            // The column keys 25, 30, 35, 40 and 46 repeat identically in every block, while the
            // block keys in [b,0,0] rise 23, 25, 27, 29, 32 across the first index.
            data[0,0,1] = 25;
            data[0,0,2] = 30;
            data[0,0,3] = 35;
            data[0,0,4] = 40;
            data[0,0,5] = 46;
        	// Integer literals such as 16 convert implicitly to float?, so rows mix them freely
        	// with f-suffixed values; the row keys 16, 19 and 22 in column 0 repeat in every
        	// block.
        	data[0,1,0] = 16;
            data[0,1,1] = 10.4f;
            data[0,1,2] = 10.4f;
            data[0,1,3] = 10;
            data[0,1,4] = 9.9f;
            data[0,1,5] = 8.3f;
        	data[0,2,0] = 19;
            data[0,2,1] = 7.8f;
            data[0,2,2] = 7.8f;
            data[0,2,3] = 7.6f;
            data[0,2,4] = 7.2f;
            data[0,2,5] = 5.9f;
            data[0,3,0] = 22;
            data[0,3,1] = 5.3f;
            data[0,3,2] = 5.2f;
            data[0,3,3] = 4.9f;
            data[0,3,4] = 4.6f;
            data[0,3,5] = 3.4f;

            //1     0       0       25	        25	        30	        35	    40	    46
            data[1,0,0] = 25;
            data[1,0,1] = 25;
            data[1,0,2] = 30;
            data[1,0,3] = 35;
            data[1,0,4] = 40;
            data[1,0,5] = 46;
            data[1,1,0] = 16;
            data[1,1,1] = 12.5f;
            data[1,1,2] = 12.5f;
            data[1,1,3] = 12.2f;
            data[1,1,4] = 11.8f;
            data[1,1,5] = 8.6f;
            data[1,2,0] = 19;
            data[1,2,1] = 9.8f;
            data[1,2,2] = 9.8f;
            data[1,2,3] = 9.4f;
            data[1,2,4] = 9.2f;
            data[1,2,5] = 7.8f;
            data[1,3,0] = 22;
            data[1,3,1] = 7.1f;
            data[1,3,2] = 7.2f;
            data[1,3,3] = 6.9f;
            data[1,3,4] = 6.6f;
            data[1,3,5] = 5.3f;

            //2     0       0       27	        25	        30	        35	    40	    46
            data[2,0,0] = 27;
            data[2,0,1] = 25;
            data[2,0,2] = 30;
            data[2,0,3] = 35;
            data[2,0,4] = 40;
            data[2,0,5] = 46;
            data[2,1,0] = 16;
            data[2,1,1] = 13.6f;
            data[2,1,2] = 13.6f;
            data[2,1,3] = 13.1f;
            data[2,1,4] = 12.2f;
            data[2,1,5] = 8.9f;
            data[2,2,0] = 19;
            data[2,2,1] = 11.9f;
            data[2,2,2] = 12f;
            data[2,2,3] = 11.5f;
            data[2,2,4] = 11.2f;
            data[2,2,5] = 9.5f;
            data[2,3,0] = 22;
            data[2,3,1] = 9.2f;
            data[2,3,2] = 9.3f;
            data[2,3,3] = 8.9f;
            data[2,3,4] = 8.7f;
            data[2,3,5] = 7.1f;
            
            //3     0       0       29	        25	        30	        35	    40	    46
            data[3,0,0] = 29;
            data[3,0,1] = 25;
            data[3,0,2] = 30;
            data[3,0,3] = 35;
            data[3,0,4] = 40;
            data[3,0,5] = 46;
            data[3,1,0] = 16;
            data[3,1,1] = 13.8f;
            data[3,1,2] = 13.8f;
            data[3,1,3] = 13.3f;
            data[3,1,4] = 12.4f;
            data[3,1,5] = 9f;
            data[3,2,0] = 19;
            data[3,2,1] = 13.8f;
            data[3,2,2] = 13.9f;
            data[3,2,3] = 13.4f;
            data[3,2,4] = 13.2f;
            data[3,2,5] = 9.7f;
            data[3,3,0] = 22;
            data[3,3,1] = 11.2f;
            data[3,3,2] = 11.2f;
            data[3,3,3] = 10.9f;
            data[3,3,4] = 10.5f;
            data[3,3,5] = 9f;

            //4     0       0       32	        25	        30	        35	    40	    46
            data[4,0,0] = 32;
            data[4,0,1] = 25;
            data[4,0,2] = 30;
            data[4,0,3] = 35;
            data[4,0,4] = 40;
            data[4,0,5] = 46;
            data[4,1,0] = 16;
            data[4,1,1] = 14f;
            data[4,1,2] = 14f;
            data[4,1,3] = 13.5f;
            data[4,1,4] = 12.6f;
            data[4,1,5] = 9.2f;
            data[4,2,0] = 19;
            data[4,2,1] = 14f;
            data[4,2,2] = 14.1f;
            data[4,2,3] = 13.6f;
            data[4,2,4] = 13.4f;
            data[4,2,5] = 9.8f;
            data[4,3,0] = 22;
            data[4,3,1] = 11.3f;
            data[4,3,2] = 11.3f;
            data[4,3,3] = 11f;
            data[4,3,4] = 10.7f;
            data[4,3,5] = 9.1f;
            #endregion
            // Assigned only after every cell is filled; for example, reading [2,3,4] gives 8.7,
            // found under block key 27, row key 22 and column key 40.
            Data = data;
        }
    }
}
