/*
 * Builds a second fixed lookup table the same way: the constructor fills a 5 by 4 by 6 array of
 * nullable floats and then sets Comment and Data on TableBase. Each first index is a grid whose
 * corner [i,0,0] holds the grid key, whose row 0 holds the column keys 25 to 43 and whose column 0
 * holds the row keys 16, 19 and 22. The grid, row and column keys match the table above; only the
 * value cells differ, and in grids 29 and 32 the row key 16 values are the same as there.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_140PEY1E8xS_71PT1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_140PEY1E8xS_71PT1E5x2()
        {
            // Only stored on the base class; nothing in this constructor depends on it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Same bounds as the other table, so code reading either one can use the same index
            // ranges.
            var data = new float?[5, 4, 6];

            // Grid 0, key 23; the five column keys after it repeat unchanged in every grid.
            data[0,0,0] = 23;
            data[0,0,1] = 25;
            data[0,0,2] = 30;
            data[0,0,3] = 35;
            data[0,0,4] = 40;
            data[0,0,5] = 43;
            // Values here start with a small rise, 10.3 to 10.4, before falling as the column key
            // grows.
            data[0,1,0] = 16;
            data[0,1,1] = 10.3f;
            data[0,1,2] = 10.4f;
            data[0,1,3] = 10.0f;
            data[0,1,4] = 9.7f;
            data[0,1,5] = 7.6f;
            data[0,2,0] = 19;
            data[0,2,1] = 8.0f;
            data[0,2,2] = 8.0f;
            data[0,2,3] = 7.7f;
            data[0,2,4] = 7.3f;
            data[0,2,5] = 5.5f;
            data[0,3,0] = 22;
            data[0,3,1] = 5.6f;
            data[0,3,2] = 5.6f;
            data[0,3,3] = 5.4f;
            data[0,3,4] = 5.0f;
            data[0,3,5] = 3.7f;
            data[1,0,0] = 25;
            data[1,0,1] = 25;
            data[1,0,2] = 30;
            data[1,0,3] = 35;
            data[1,0,4] = 40;
            data[1,0,5] = 43;
            data[1,1,0] = 16;
            data[1,1,1] = 12.2f;
            data[1,1,2] = 12.1f;
            data[1,1,3] = 11.8f;
            data[1,1,4] = 11.6f;
            data[1,1,5] = 9.0f;
            data[1,2,0] = 19;
            data[1,2,1] = 9.7f;
            data[1,2,2] = 9.8f;
            data[1,2,3] = 9.4f;
            data[1,2,4] = 9.0f;
            data[1,2,5] = 7.1f;
            data[1,3,0] = 22;
            data[1,3,1] = 7.4f;
            data[1,3,2] = 7.5f;
            data[1,3,3] = 7.1f;
            data[1,3,4] = 6.8f;
            data[1,3,5] = 5.1f;

            // Grid 27; trace: data[2,2,3] = 11.2 is the value at row key 19 and column key 35.
            data[2,0,0] = 27;
            data[2,0,1] = 25;
            data[2,0,2] = 30;
            data[2,0,3] = 35;
            data[2,0,4] = 40;
            data[2,0,5] = 43;
            data[2,1,0] = 16;
            data[2,1,1] = 14.1f;
            data[2,1,2] = 14.1f;
            data[2,1,3] = 13.7f;
            data[2,1,4] = 13.4f;
            data[2,1,5] = 9.9f;
            data[2,2,0] = 19;
            data[2,2,1] = 11.6f;
            data[2,2,2] = 11.6f;
            data[2,2,3] = 11.2f;
            data[2,2,4] = 11.0f;
            data[2,2,5] = 8.6f;
            data[2,3,0] = 22;
            data[2,3,1] = 9.2f;
            data[2,3,2] = 9.3f;
            data[2,3,3] = 8.9f;
            data[2,3,4] = 8.6f;
            data[2,3,5] = 6.6f;
            // From grid to grid each value cell is larger than the same cell in the grid before.
            data[3,0,0] = 29;
            data[3,0,1] = 25;
            data[3,0,2] = 30;
            data[3,0,3] = 35;
            data[3,0,4] = 40;
            data[3,0,5] = 43;
            data[3,1,0] = 16;
            data[3,1,1] = 15.3f;
            data[3,1,2] = 15.3f;
            data[3,1,3] = 14.7f;
            data[3,1,4] = 13.7f;
            // An int literal such as 10 converts implicitly to float?, which is why some cells
            // lack the f suffix.
            data[3,1,5] = 10;
            data[3,2,0] = 19;
            data[3,2,1] = 13.3f;
            data[3,2,2] = 13.4f;
            data[3,2,3] = 12.9f;
            data[3,2,4] = 12.6f;
            data[3,2,5] = 10;
            data[3,3,0] = 22;
            // 11f and the 8 further along are whole numbers written without a decimal part; they
            // are stored like every other float.
            data[3,3,1] = 11f;
            data[3,3,2] = 10.9f;
            data[3,3,3] = 10.6f;
            data[3,3,4] = 10.2f;
            data[3,3,5] = 8;
            // Last grid, key 32; its value cells are the largest at each position in this table.
            data[4,0,0] = 32;
            data[4,0,1] = 25;
            data[4,0,2] = 30;
            data[4,0,3] = 35;
            data[4,0,4] = 40;
            data[4,0,5] = 43;
            data[4,1,0] = 16;
            data[4,1,1] = 15.5f;
            data[4,1,2] = 15.5f;
            data[4,1,3] = 14.9f;
            data[4,1,4] = 13.9f;
            data[4,1,5] = 10.2f;
            data[4,2,0] = 19;
            data[4,2,1] = 13.5f;
            data[4,2,2] = 13.6f;
            data[4,2,3] = 13.1f;
            data[4,2,4] = 12.8f;
            data[4,2,5] = 10.2f;
            data[4,3,0] = 22;
            data[4,3,1] = 11.2f;
            data[4,3,2] = 11.1f;
            data[4,3,3] = 10.8f;
            data[4,3,4] = 10.4f;
            data[4,3,5] = 8.1f;
            // Assigned after the last cell, so Data never refers to a partly filled array.
            Data = data;
        }
    }
}
