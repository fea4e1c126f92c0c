/*
 * Builds a table with the same five-grid, 4×6 shape, headings and corner values as the companion
 * table, but with different cell values, and passes it to TableBase through Data in the
 * constructor.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_100PE1E5_8xS_50PT1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_100PE1E5_8xS_50PT1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Integer and float literals are mixed here, and both convert implicitly to float?.
            // For example, grid 4 (corner 32), row headed 19 and column headed 40 gives
            // data[4,2,4] = 10.5f. The columns headed 25 and 30 hold equal values in every row of
            // this table.
            float?[,,] data = new float?[5, 4, 6]{   {
                    {23,    25,     30,     35,     40,     46},
                    {16,    8.5f,   8.5f,   8.2f, 7.9f,   6.6f},
                    {19,    6.4f,   6.4f,   6.2f, 5.9f,   4.8f},
                    {22,    4.6f,   4.6f,   4.4f, 4,      3}},   

                    {
                     {25,   25,     30,     35,     40,     46},
                    {16,    10,     10,     9.7f,   9.4f,   7.7f},
                    {19,    7.9f,   7.9f,   7.6f,   7.3f,   6.2f},
                    {22,    6.1f,   6.1f,   5.8f,   5.4f,   4.3f}}, 

                     {
                     {27,   25,     30,     35,     40,     46},
                    {16,    11.6f,  11.6f,  11.2f,  10.9f,  8},
                    {19,    9.4f,   9.4f,   9.1f,   8.9f,   7.5f},
                    {22,    7.4f,   7.4f,   7.3f,   7,      5.6f}}, 

                     {
                     {29,   25,     30,     35,     40,     46},
                    {16,    12.4f,  12.4f,  11.9f,  11,     8.1f},
                    {19,    10.9f,  10.9f,  10.7f,  10.4f,  8.6f},
                    {22,    8.9f,   8.9f,   8.7f,   8.4f,   7}},  

                     {
                    {32,    25,     30,      35,    40,     46},
                    {16,    12.5f,  12.5f,   12.1f, 11.2f,  8.2f},  
                    {19,    11,     11,      10.8f, 10.5f,  8.8f},
                    {22,    9.1f,   9.1f,    8.9f,  8.5f,   7.1f}}  
            };

            // Only Comment and Data are set by this constructor, and no cell is left null.
            Data = data;
        }
    }
}
