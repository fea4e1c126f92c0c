namespace Vrf.Core.DataTables
{
    /// <summary>
    /// FROM FILE SM830211-05_captables.pdf
    /// </summary>
    class SensibleHeatCapacityU_100PE1E5_8xS_100PT2E5 : TableBase
    {
        /// <summary>
        /// Same keys and layout as the 100PT1E5 table, with capacities for the 100PT2E5
        /// combination. They run a little lower throughout; for example, 9.4 here against 9.9 there
        /// at block 27, row 19, column 35.
        /// </summary>
        public SensibleHeatCapacityU_100PE1E5_8xS_100PT2E5()
        {
            // This records where the numbers come from and repeats the summary above. If the
            // values are re-typed from a newer table, update both.
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // The layout is [block, row, column], with 5 blocks of 4 rows of 6 cells, and the keys
            // are stored alongside the capacities. In each block, cell [b,0,0] is the block key
            // (23, 25, 27, 29, 32) and cells [b,0,1..5] are the column headings (25, 30, 35, 40,
            // 46). Each later row starts with its row key (16, 19, 22), followed by five
            // capacities, one per column heading. So [b,0,0] and [b,r,0] are never capacities. For
            // example, Data[4,1,4] is block 32, row 16, column 40, which gives 10.6. Keys ascend
            // along every axis and must stay equal to the sibling table's keys, so that one index
            // means the same conditions in both. The array is rectangular, so each row must keep
            // exactly 6 entries and each block exactly 4 rows; otherwise the file does not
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
               8.5f,
               8.5f,
               8.2f,
               8.1f,
               6.8f
            },
            //#3
            {
               19,
               6.3f,
               6.3f,
               6.2f,
               6.0f,
               4.8f
            },
            //#4
            {
               22,
               4.2f,
               4.2f,
               4.2f,
               3.8f,
               2.8f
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
               10.2f,              // UNIT PERFORMANCE
               10.2f,              // UNIT PERFORMANCE
               9.8f,              // UNIT PERFORMANCE
               9.7f,              // UNIT PERFORMANCE
               7.3f             // UNIT PERFORMANCE
            },
            //#9
            {
               19,              // UNIT PERFORMANCE
               8.0f,              // UNIT PERFORMANCE
               8.0f,              // UNIT PERFORMANCE
               7.8f,              // UNIT PERFORMANCE
               7.6f,              // UNIT PERFORMANCE
               6.3f             // UNIT PERFORMANCE
            },
            //#10
            {
               22,              // UNIT PERFORMANCE
               5.9f,              // UNIT PERFORMANCE
               5.9f,              // UNIT PERFORMANCE
               5.6f,              // UNIT PERFORMANCE
               5.4f,              // UNIT PERFORMANCE
               4.2f             // UNIT PERFORMANCE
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
               11.6f,              // UNIT PERFORMANCE
               11.6f,              // UNIT PERFORMANCE
               11.1f,              // UNIT PERFORMANCE
               10.3f,              // UNIT PERFORMANCE
               7.6f             // UNIT PERFORMANCE
            },
            //#16
            {
               19,              // UNIT PERFORMANCE
               9.7f,              // UNIT PERFORMANCE
               9.7f,              // UNIT PERFORMANCE
               9.4f,              // UNIT PERFORMANCE
               9.2f,              // UNIT PERFORMANCE
               7.9f             // UNIT PERFORMANCE
            },
            //#17
            {
               22,              // UNIT PERFORMANCE
               7.6f,              // UNIT PERFORMANCE
               7.6f,              // UNIT PERFORMANCE
               7.3f,              // UNIT PERFORMANCE
               7.0f,              // UNIT PERFORMANCE
               5.8f             // UNIT PERFORMANCE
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
               11.8f,              // UNIT PERFORMANCE
               11.8f,              // UNIT PERFORMANCE
               11.3f,              // UNIT PERFORMANCE
               10.4f,              // UNIT PERFORMANCE
               7.7f             // UNIT PERFORMANCE
            },
            //#23
            {
               19,              // UNIT PERFORMANCE
               11.3f,              // UNIT PERFORMANCE
               11.3f,              // UNIT PERFORMANCE
               11.0f,              // UNIT PERFORMANCE
               10.8f,              // UNIT PERFORMANCE
               8.2f             // UNIT PERFORMANCE
            },
            //#24
            {
               22,              // UNIT PERFORMANCE
               9.1f,              // UNIT PERFORMANCE
               9.1f,              // UNIT PERFORMANCE
               8.9f,              // UNIT PERFORMANCE
               8.6f,              // UNIT PERFORMANCE
               7.3f             // UNIT PERFORMANCE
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
               11.9f,              // UNIT PERFORMANCE
               11.9f,              // UNIT PERFORMANCE
               11.5f,              // UNIT PERFORMANCE
               10.6f,              // UNIT PERFORMANCE
               7.8f             // UNIT PERFORMANCE
            },
            //#30
            {
               19,              // UNIT PERFORMANCE
               11.5f,              // UNIT PERFORMANCE
               11.5f,              // UNIT PERFORMANCE
               11.1f,              // UNIT PERFORMANCE
               11.0f,              // UNIT PERFORMANCE
               8.3f             // UNIT PERFORMANCE
            },
            //#31
            {
               22,              // UNIT PERFORMANCE
               9.3f,              // UNIT PERFORMANCE
               9.3f,              // UNIT PERFORMANCE
               9.0f,              // UNIT PERFORMANCE
               8.8f,              // UNIT PERFORMANCE
               7.4f             // UNIT PERFORMANCE
            }
         },       //#32
	};
        }
    }
}
