namespace Vrf.Core.DataTables
{
    /// <summary>
    /// FROM FILE SM830211-05_captables.pdf
    /// </summary>
    class SensibleHeatCapacityU_100PE1E5_8xS_100PT1E5 : TableBase
    {
        /// <summary>
        /// One table of sensible cooling capacity for one unit combination. Its sibling for the
        /// 100PT2E5 combination uses the same keys and the same layout, so the same index reads the
        /// same conditions in either table.
        /// </summary>
        public SensibleHeatCapacityU_100PE1E5_8xS_100PT1E5()
        {
            // This records where the numbers come from and repeats the summary above. If the
            // values are re-typed from a newer table, update both.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // The layout is [block, row, column], with 5 blocks of 4 rows of 6 cells, and the keys
            // are stored alongside the capacities. In each block, cell [b,0,0] is the block key
            // (23, 25, 27, 29, 32) and cells [b,0,1..5] are the column headings (25, 30, 35, 40,
            // 46). Each later row starts with its row key (16, 19, 22), followed by five
            // capacities, one per column heading. So [b,0,0] and [b,r,0] are never capacities. For
            // example, Data[2,2,3] is block 27, row 19, column 35, which gives 9.9. Keys ascend
            // along every axis, as in the source table. Keep that order and keep every block's
            // column headings identical when editing. The array is rectangular, so each row must
            // keep exactly 6 entries and each block exactly 4 rows; otherwise the file does not
            // compile. Whole-number keys convert implicitly to float?. No cell is null here.
            // Within a row, the capacities under 25 and 30 are always equal, and they fall as the
            // column heading rises.
            Data = new float?[,,] 
	        { 
  //#0
        {       
            //#1
            {
               23,              // Indoor  inlet air temp D.B.                t1
               25,              // Indoor  inlet air temp D.B.                t1
               30,              // Indoor  inlet air temp D.B.                t1
               35,              // Indoor  inlet air temp D.B.                t1
               40,              // Indoor  inlet air temp D.B.                t1
               46             // Indoor  inlet air temp D.B.                t1
            },
            //#2
            {
               16,
               9.0f,
               9.0f,
               8.6f,
               8.5f,
               7.2f
            },
            //#3
            {
               19,
               6.6f,
               6.6f,
               6.6f,
               6.3f,
               5.1f
            },
            //#4
            {
               22,
               4.5f,
               4.5f,
               4.4f,
               4.0f,
               3.0f
            }
         },       //#5

        //#6
        {      
            //#7
            {
               25,              // Indoor  inlet air temp D.B.                t1
               25,              // Indoor  inlet air temp D.B.                t1
               30,              // Indoor  inlet air temp D.B.                t1
               35,              // Indoor  inlet air temp D.B.                t1
               40,              // Indoor  inlet air temp D.B.                t1
               46             // Indoor  inlet air temp D.B.                t1
            },
            //#8
            {
               16,              // UNIT PERFORMANCE
               10.7f,              // UNIT PERFORMANCE
               10.7f,              // UNIT PERFORMANCE
               10.4f,              // UNIT PERFORMANCE
               10.3f,              // UNIT PERFORMANCE
               7.7f             // UNIT PERFORMANCE
            },
            //#9
            {
               19,              // UNIT PERFORMANCE
               8.4f,              // UNIT PERFORMANCE
               8.4f,              // UNIT PERFORMANCE
               8.2f,              // UNIT PERFORMANCE
               8.0f,              // UNIT PERFORMANCE
               6.6f             // UNIT PERFORMANCE
            },
            //#10
            {
               22,              // UNIT PERFORMANCE
               6.2f,              // UNIT PERFORMANCE
               6.2f,              // UNIT PERFORMANCE
               5.9f,              // UNIT PERFORMANCE
               5.7f,              // UNIT PERFORMANCE
               4.4f             // UNIT PERFORMANCE
            }
         },       //#11

        //#12
        {      
            //#14
            {
               27,              // UNIT PERFORMANCE
               25,              // UNIT PERFORMANCE
               30,              // UNIT PERFORMANCE
               35,              // UNIT PERFORMANCE
               40,              // UNIT PERFORMANCE
               46             // UNIT PERFORMANCE
            },
            //#15
            {
               16,              // UNIT PERFORMANCE
               12.2f,              // UNIT PERFORMANCE
               12.2f,              // UNIT PERFORMANCE
               11.7f,              // UNIT PERFORMANCE
               10.9f,              // UNIT PERFORMANCE
               8.0f             // UNIT PERFORMANCE
            },
            //#16
            {
               19,              // UNIT PERFORMANCE
               10.2f,              // UNIT PERFORMANCE
               10.2f,              // UNIT PERFORMANCE
               9.9f,              // UNIT PERFORMANCE
               9.7f,              // UNIT PERFORMANCE
               8.4f             // UNIT PERFORMANCE
            },
            //#17
            {
               22,              // UNIT PERFORMANCE
               8.0f,              // UNIT PERFORMANCE
               8.0f,              // UNIT PERFORMANCE
               7.7f,              // UNIT PERFORMANCE
               7.4f,              // UNIT PERFORMANCE
               6.1f             // UNIT PERFORMANCE
            }
         },       //#18

        //#19
        {      
            //#21
            {
               29,              // Indoor  inlet air temp D.B.                t1
               25,              // Indoor  inlet air temp D.B.                t1
               30,              // Indoor  inlet air temp D.B.                t1
               35,              // Indoor  inlet air temp D.B.                t1
               40,              // Indoor  inlet air temp D.B.                t1
               46             // Indoor  inlet air temp D.B.                t1
            },
            //#22
            {
               16,              // UNIT PERFORMANCE
               12.4f,              // UNIT PERFORMANCE
               12.4f,              // UNIT PERFORMANCE
               11.9f,              // UNIT PERFORMANCE
               11.0f,              // UNIT PERFORMANCE
               8.1f             // UNIT PERFORMANCE
            },
            //#23
            {
               19,              // UNIT PERFORMANCE
               11.9f,              // UNIT PERFORMANCE
               11.9f,              // UNIT PERFORMANCE
               11.6f,              // UNIT PERFORMANCE
               11.4f,              // UNIT PERFORMANCE
               8.6f             // UNIT PERFORMANCE
            },
            //#24
            {
               22,              // UNIT PERFORMANCE
               9.6f,              // UNIT PERFORMANCE
               9.6f,              // UNIT PERFORMANCE
               9.4f,              // UNIT PERFORMANCE
               9.1f,              // UNIT PERFORMANCE
               7.7f             // UNIT PERFORMANCE
            }
         },       //#25

        //#26
        {      
            //#28
            {
               32,              // UNIT PERFORMANCE
               25,              // UNIT PERFORMANCE
               30,              // UNIT PERFORMANCE
               35,              // UNIT PERFORMANCE
               40,              // UNIT PERFORMANCE
               46             // UNIT PERFORMANCE
            },
            //#29
            {
               16,              // UNIT PERFORMANCE
               12.5f,              // UNIT PERFORMANCE
               12.5f,              // UNIT PERFORMANCE
               12.1f,              // UNIT PERFORMANCE
               11.2f,              // UNIT PERFORMANCE
               8.2f             // UNIT PERFORMANCE
            },
            //#30
            {
               19,              // UNIT PERFORMANCE
               12.1f,              // UNIT PERFORMANCE
               12.1f,              // UNIT PERFORMANCE
               11.7f,              // UNIT PERFORMANCE
               11.6f,              // UNIT PERFORMANCE
               8.8f             // UNIT PERFORMANCE
            },
            //#31
            {
               22,              // UNIT PERFORMANCE
               9.8f,              // UNIT PERFORMANCE
               9.8f,              // UNIT PERFORMANCE
               9.5f,              // UNIT PERFORMANCE
               9.2f,              // UNIT PERFORMANCE
               7.8f             // UNIT PERFORMANCE
            }
         },       //#32
	};
        }
    }
}
