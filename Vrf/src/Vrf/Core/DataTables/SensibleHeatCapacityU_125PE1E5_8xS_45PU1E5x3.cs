/*
 * Fills a lookup table laid out exactly like its sibling table class, with the same 5×4×6 shape,
 * the same block keys 23 to 32, row keys 16, 19, 22 and column keys 25 to 46, and passes it with a
 * source note to the inherited Data and Comment members. Only the body cells differ; for instance
 * [0,1,1] is 10.5 here against 10.4 in the sibling. All 120 cells get a literal, so none is left
 * null.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// FROM FILE SM830211-05_captables.pdf
    /// </summary>
    internal class SensibleHeatCapacityU_125PE1E5_8xS_45PU1E5x3:TableBase
    {
        /// <summary>
        /// Each construction allocates and fills a new array, so instances do not share the table.
        /// </summary>
        public SensibleHeatCapacityU_125PE1E5_8xS_45PU1E5x3()
        {
        	Comment = "FROM FILE SM830211-05_captables.pdf";
            // Index order is [block, row, column]; index 0 of both the row and column dimensions
            // holds keys, leaving rows 1 to 3 and columns 1 to 5 for values.
            float?[,,] data = new float?[5,4,6];
            #region Initialize data
            //  0	    0	    0		23	        25	        30	        35	    40	    46
            data[0,0,0] = 23;
            // Block 0 keeps its key 23 in [0,0,0]; the rest of row 0 lists the column keys, which
            // appear in the same ascending order in every block.
            data[0,0,1] = 25;
            data[0,0,2] = 30;
            data[0,0,3] = 35;
            data[0,0,4] = 40;
            data[0,0,5] = 46;
            // Each body row starts with its row key in column 0; across a row the values here
            // mostly fall as the column key rises, e.g. 10.5 at 25 down to 8.3 at 46.
            data[0,1,0] = 16;
            data[0,1,1] = 10.5f;
            data[0,1,2] = 10.6f;
            data[0,1,3] = 10.3f;
            data[0,1,4] = 10f;
            data[0,1,5] = 8.3f;
            data[0,2,0] = 19;
            data[0,2,1] = 7.8f;
            data[0,2,2] = 7.8f;
            data[0,2,3] = 7.5f;
            data[0,2,4] = 7.3f;
            data[0,2,5] = 6;
        	data[0,3,0] = 22;
            data[0,3,1] = 5;
            data[0,3,2] = 5;
            data[0,3,3] = 4.8f;
            data[0,3,4] = 4.5f;
            data[0,3,5] = 3.3f;

            //1     0       0       25	        25	        30	        35	    40	    46
            data[1,0,0] = 25;
            data[1,0,1] = 25;
            data[1,0,2] = 30;
            data[1,0,3] = 35;
            data[1,0,4] = 40;
            data[1,0,5] = 46;
            data[1,1,0] = 16;
            data[1,1,1] = 12.8f;
            data[1,1,2] = 12.9f;
            data[1,1,3] = 12.5f;
            data[1,1,4] = 11.8f;
            data[1,1,5] = 8.6f;
            data[1,2,0] = 19;
            data[1,2,1] = 9.9f;
            data[1,2,2] = 10f;
            data[1,2,3] = 9.6f;
            data[1,2,4] = 9.4f;
            data[1,2,5] = 8f;
            data[1,3,0] = 22;
            data[1,3,1] = 7.1f;
            data[1,3,2] = 7.1f;
            data[1,3,3] = 6.9f;
            data[1,3,4] = 6.6f;
            data[1,3,5] = 5.2f;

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
            data[2,2,1] = 12.1f;
            data[2,2,2] = 12.2f;
            data[2,2,3] = 11.8f;
            data[2,2,4] = 11.5f;
            data[2,2,5] = 9.5f;
            data[2,3,0] = 22;
            data[2,3,1] = 9.3f;
            data[2,3,2] = 9.4f;
            data[2,3,3] = 9f;
            data[2,3,4] = 8.8f;
            data[2,3,5] = 7.3f;
            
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
            data[3,2,1] = 14.2f;
            data[3,2,2] = 14.3f;
            data[3,2,3] = 13.9f;
            data[3,2,4] = 13.2f;
            data[3,2,5] = 9.7f;
            data[3,3,0] = 22;
            data[3,3,1] = 11.5f;
            data[3,3,2] = 11.4f;
            data[3,3,3] = 11.1f;
            data[3,3,4] = 10.8f;
            data[3,3,5] = 9.3f;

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
            data[4,2,1] = 14.4f;
            data[4,2,2] = 14.5f;
            data[4,2,3] = 14.1f;
            data[4,2,4] = 13.4f;
            data[4,2,5] = 9.8f;
            data[4,3,0] = 22;
            data[4,3,1] = 11.5f;
            data[4,3,2] = 11.6f;
            data[4,3,3] = 11.2f;
            data[4,3,4] = 11f;
            data[4,3,5] = 9.4f;
            #endregion
            // Data is set once, after the whole array is filled; as an example lookup, [3,2,1] is
            // 14.2, found under block key 29, row key 19 and column key 25.
            Data = data;
        }
    }
}
