/*
 * Holds a second fixed grid with the same 5 x 4 x 6 layout and the same key values as
 * CoolingCapacityPerformanceU_140PEY1E8xS_140PT1E5, but with different readings. The constructor
 * fills the Data and Comment members inherited from TableBase, and nothing in the class reads
 * them. Block keys sit in [b,0,0] (23 to 32), row keys in column 0 (16, 19, 22), and column keys
 * in the rest of each header row (25 to 43). A caller that indexes one table can index this one
 * with the same positions.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields of its own and only sets base-class members, so its behaviour beyond the
    /// data comes from TableBase.
    /// </summary>
    internal class CoolingCapacityPerformanceU_140PEY1E8xS_140PT2E5 : TableBase
    {
        /// <summary>
        /// A new array is built for each instance, so no grid is shared across instances.
        /// </summary>
        public CoolingCapacityPerformanceU_140PEY1E8xS_140PT2E5()
        {
            // Names the same source document as the PT1E5 table; only the figures differ.
            this.Comment = @"FROM SM830211-11CE_captables.pdf";
            // The odd line breaks inside rows do not change the shape, because C# requires every
            // block to have 4 rows of 6 cells. Read a value as Data[block, row, column]. For
            // example, Data[0,3,5] has block key 23, row key 22 and column key 15+28 = 43, which
            // gives 10.4. No cell is null here, even though the element type permits it.
            Data = new float?[,,] {
                
                //[0, 0,   ]
                {
                    { //Outdoor air temperature , Indoor air temperature 15 C
                        23,
                        15+10, //25
                        15+15, //30
                        15+20, // 35
                        15+25, //40
                        15+28, //43
                    },
                    { 16,   13.6f,  13.6f,  13.1f,  12.2f,  8.9f, },
                    { 19,   14.6f,  14.6f,  14f,    13f,    9.5f, },
                    { 22,   16f,    16f,    15.4f,  14.3f,  10.4f, },
                },
                
                //[1,0,]
                {
                    {  //Outdoor air temperature , Indoor air temperature 15 C
                        25,
                        15+10, //25
                        15+15, //30
                        15+20, //35
                        15+25, //40
                        15+28, //43
                    },
                    {
                        16, 14.1f, 14.1f, 13.6f, 12.6f, 9.2f,  },
                    { 19, 15.1f, 15.1f, 14.5f, 13.5f, 9.9f,  },
                    { 22, 16.5f, 16.5f, 15.9f, 14.8f, 10.8f,  },
                },
                
                //[2,0,]
                {
                    {  
                        //Outdoor air temperature , Indoor air temperature 15 C
                        27,
                        15+10, //25
                        15+15, //30
                        15+20, //35
                        15+25, //40
                        15+28, //43
                    },
                    {
                        16, 14.6f, 14.6f, 14f,  13.1f, 9.5f,},
                    { 19, 15.6f, 15.6f, 15f,  14f, 10.2f,},
                    { 22, 17.1f, 17.1f, 16.4f,  15.3f, 11.2f,},
                },
                
                //[3,0,]
                {
                    { //Outdoor air temperature , Indoor air temperature 15 C
                        29,
                        15+10, //25
                        15+15, //30
                        15+20, //35
                        15+25, //40
                        15+28, //43
                    },
                    {
                        16, 14.8f, 14.8f, 14.3f, 13.3f, 9.7f, },
                    { 19, 15.8f, 15.8f, 15.2f, 14.2f, 10.4f, 
                },
                    { 22, 17.3f, 17.3f, 16.7f, 15.5f, 11.3f, 
                },
                },
                
                //[4,0,]
                {
                    { //Outdoor air temperature , Indoor air temperature 15 C
                        32,
                        15+10, //25
                        15+15, //30
                        15+20, //35
                        15+25, //40
                        15+28, //43
                    },
                    {
                        16, 15f, 15f, 14.5f, 13.4f, 9.8f, 
                },
                    { 19, 16.1f, 16.1f, 15.4f, 14.4f, 10.5f, 
                },
                    { 22, 17.6f, 17.6f, 16.9f,  15.7f, 11.5f, 
                },
                },
            };
        }
    }
}
