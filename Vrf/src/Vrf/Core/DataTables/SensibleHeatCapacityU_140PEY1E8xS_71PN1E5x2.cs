/*
 * Builds one fixed lookup table in the constructor and hands it to TableBase by setting Comment
 * and Data. The table is a 5 by 4 by 6 array of nullable floats holding five two-dimensional
 * grids, one per first index. In each grid, cell [i,0,0] holds the grid key, the rest of row 0
 * holds the column keys 25, 30, 35, 40 and 43, column 0 of rows 1 to 3 holds the row keys 16, 19
 * and 22, and the other fifteen cells hold values. All 120 cells are assigned, so no entry is left
 * null.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_140PEY1E8xS_71PN1E5x2 : TableBase
    {
        public SensibleHeatCapacityU_140PEY1E8xS_71PN1E5x2()
        {
            // Free text stored on the base class; this constructor does not read it back.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The bounds are grid, row and column: 5 grids, one key row plus 3 value rows, one key
            // column plus 5 value columns; an index past a bound throws IndexOutOfRangeException
            // here at construction.
            var data = new float?[5, 4, 6];

            // Grid 0 starts here with grid key 23; the column key row that follows is the same in
            // all five grids.
            data[0,0,0] = 23;
            data[0,0,1] = 25;
            data[0,0,2] = 30;
            data[0,0,3] = 35;
            data[0,0,4] = 40;
            data[0,0,5] = 43;
            // Row key 16 and then one value per column key, so data[0,1,3] = 10.8 is the value at
            // row key 16 and column key 35 in grid 23. Along a row the values mostly fall as the
            // column key rises, with small rises such as 8.2 to 8.3 in the next row.
            data[0,1,0] = 16;
            data[0,1,1] = 11.0f;
            data[0,1,2] = 11.0f;
            data[0,1,3] = 10.8f;
            data[0,1,4] = 10.4f;
            data[0,1,5] = 8.2f;
            data[0,2,0] = 19;
            data[0,2,1] = 8.2f;
            data[0,2,2] = 8.3f;
            data[0,2,3] = 8.0f;
            data[0,2,4] = 7.7f;
            data[0,2,5] = 5.9f;
            data[0,3,0] = 22;
            data[0,3,1] = 5.5f;
            data[0,3,2] = 5.5f;
            data[0,3,3] = 5.3f;
            data[0,3,4] = 4.9f;
            data[0,3,5] = 3.6f;
            // Each value cell of grid 25 is larger than the same cell of grid 23, and that holds
            // for each later grid against the one before.
            data[1,0,0] = 25;
            data[1,0,1] = 25;
            data[1,0,2] = 30;
            data[1,0,3] = 35;
            data[1,0,4] = 40;
            data[1,0,5] = 43;
            data[1,1,0] = 16;
            data[1,1,1] = 13.2f;
            data[1,1,2] = 13.2f;
            data[1,1,3] = 12.9f;
            data[1,1,4] = 12.7f;
            data[1,1,5] = 9.3f;
            data[1,2,0] = 19;
            data[1,2,1] = 10.4f;
            data[1,2,2] = 10.4f;
            data[1,2,3] = 10.1f;
            data[1,2,4] = 9.7f;
            data[1,2,5] = 7.6f;
            data[1,3,0] = 22;
            data[1,3,1] = 7.5f;
            data[1,3,2] = 7.6f;
            data[1,3,3] = 7.3f;
            data[1,3,4] = 6.9f;
            data[1,3,5] = 5.3f;
            // Trace: data[2,2,3] = 12.2 is the value at grid key 27, row key 19 and column key 35.
            data[2,0,0] = 27;
            data[2,0,1] = 25;
            data[2,0,2] = 30;
            data[2,0,3] = 35;
            data[2,0,4] = 40;
            data[2,0,5] = 43;
            data[2,1,0] = 16;
            data[2,1,1] = 15.1f;
            data[2,1,2] = 15.1f;
            data[2,1,3] = 14.5f;
            data[2,1,4] = 13.5f;
            data[2,1,5] = 9.9f;
            data[2,2,0] = 19;
            data[2,2,1] = 12.5f;
            data[2,2,2] = 12.6f;
            data[2,2,3] = 12.2f;
            data[2,2,4] = 12.0f;
            data[2,2,5] = 9.5f;
            data[2,3,0] = 22;
            data[2,3,1] = 9.8f;
            data[2,3,2] = 9.7f;
            data[2,3,3] = 9.5f;
            data[2,3,4] = 9.1f;
            data[2,3,5] = 7.0f;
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
            // The int literal 10 converts implicitly to float?, so it needs no f suffix.
            data[3,1,5] = 10;
            data[3,2,0] = 19;
            data[3,2,1] = 14.7f;
            data[3,2,2] = 14.8f;
            data[3,2,3] = 14.2f;
            data[3,2,4] = 14.0f;
            data[3,2,5] = 10.5f;
            data[3,3,0] = 22;
            data[3,3,1] = 11.8f;
            data[3,3,2] = 11.9f;
            data[3,3,3] = 11.5f;
            data[3,3,4] = 11.2f;
            data[3,3,5] = 8.8f;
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
            data[4,2,1] = 14.9f;
            data[4,2,2] = 15.0f;
            data[4,2,3] = 14.5f;
            data[4,2,4] = 14.2f;
            data[4,2,5] = 10.7f;
            data[4,3,0] = 22;
            data[4,3,1] = 12.0f;
            data[4,3,2] = 12.1f;
            data[4,3,3] = 11.7f;
            data[4,3,4] = 11.4f;
            data[4,3,5] = 8.9f;

            // Data is set only after every cell is filled, so the base class gets a complete
            // array.
            Data = data;
        }
    }
}
