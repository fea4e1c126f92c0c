/*
 * Builds a fixed three-dimensional lookup table when the object is constructed and hands it to the
 * TableBase base class through its Data property. The table holds five 4×6 grids of nullable
 * floats. In each grid the first row and the first column act as headings, and the corner cell
 * tells the grids apart.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_100PE1E5_8xS_50PN1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_100PE1E5_8xS_50PN1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexing is [grid, row, column]. For example, grid 2 has corner 27, row 1 is headed
            // 16 and column 3 is headed 35, so data[2,1,3] is 11.7f. Every cell holds a literal,
            // so no entry is null.
            float?[,,] data = new float?[5, 4, 6] 
                {
                       {
                           {23f ,  25f,   30f,   35f,   40f,   46f},
                           {16f ,    9f,  9.1f,  8.6f,  8.5f,  7.3f},
                           {19f ,  6.6f,  6.6f,  6.4f,  6.2f,    5f},
                           {22f ,  4.5f,  4.5f,  4.3f,  3.9f,  2.9f}
                       },   
                       {
                          { 25f,  25f,  30f,  35f,   40f,    46f},
                          { 16f,10.8f,10.8f,10.5f, 10.3f,  7.7f},
                          { 19f, 8.4f, 8.4f, 8.1f,    8f,  6.6f},
                          { 22f, 6.1f, 6.1f, 5.9f,  5.6f,  4.4f}
                       }, 
                       {
                           { 27f, 25f, 30f, 35f,   40f,   46f},
                           { 16f,12.2f,12.2f,11.7f,10.9f,     8f},
                           { 19f,10.2f,10.2f, 9.9f, 9.7f,   8.4f},
                           { 22f, 7.8f, 7.8f, 7.7f, 7.4f,   6.1f}
                       }, 
                       {
                           { 29f, 25f, 30f, 35f, 40f,   46f},
                           { 16f,12.4f,12.4f,11.9f, 11f,  8.1f},
                           { 19f,11.9f,11.9f,11.7f, 11.5f,8.6f},
                           { 22f, 9.6f, 9.6f, 9.4f, 9.1f, 7.7f}
                       }, 
                       {
                           { 32f, 25f, 30f, 35f, 40f, 46f},
                           { 16f,12.5f,12.5f,12.1f,11.2f,8.2f},  
                           { 19f,12.1f,12.1f,11.9f,11.7f,8.8f},
                           { 22f, 9.8f, 9.8f, 9.5f, 9.2f,7.8f}  
                       }  
                };
            // The corner values step 23, 25, 27, 29, 32 across the five grids, while the other
            // headings (25–46 across, 16/19/22 down) repeat in each grid.
            Data = data;
        }
    }
}
