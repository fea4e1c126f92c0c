/*
 * Builds a fixed three-dimensional table of nullable floats and passes it to TableBase through the
 * inherited Comment and Data members. The constructor takes no input, writes every one of the 120
 * cells of a 5 by 4 by 6 array, so no cell is left null, and assigns the finished array once at
 * the end. How the table is read is left to TableBase.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_140PE1E5_8xS_50PY1E5x3
            : TableBase
    {
       public CoolingCapacityPerformanceU_140PE1E5_8xS_50PY1E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The bounds are 5 slices, 4 rows and 6 columns. The assignments below run slice by
            // slice, then row by row, then column by column. An index outside these bounds throws
            // IndexOutOfRangeException at construction.
            float?[,,] values = new float?[5,4,6];

            // Row 0 of each slice has its own layout. Column 0 changes per slice (23, 25, 27, 29,
            // 32 down the five slices), while columns 1 to 5 repeat 25, 30, 35, 40, 46 in every
            // slice.
            values[0,0,0] = 23.0f;
            values[0,0,1] = 25.0f;
            values[0,0,2] = 30.0f;
            values[0,0,3] = 35.0f;
            values[0,0,4] = 40.0f;
            values[0,0,5] = 46.0f;
            // Rows 1 to 3 begin with 16, 19 and 22 in every slice. Their columns 1 to 5 never rise
            // from left to right, and columns 1 and 2 are equal; row 1 of slice 0 reads 14.1,
            // 14.1, 13.6, 12.6, 9.2.
            values[0,1,0] = 16.0f;
            values[0,1,1] = 14.1f;
            values[0,1,2] = 14.1f;
            values[0,1,3] = 13.6f;
            values[0,1,4] = 12.6f;
            values[0,1,5] = 9.2f;
            values[0,2,0] = 19.0f;
            values[0,2,1] = 15.1f;
            values[0,2,2] = 15.1f;
            values[0,2,3] = 14.5f;
            values[0,2,4] = 13.5f;
            values[0,2,5] = 9.8f;
            values[0,3,0] = 22.0f;
            values[0,3,1] = 16.5f;
            values[0,3,2] = 16.5f;
            values[0,3,3] = 15.9f;
            values[0,3,4] = 14.8f;
            values[0,3,5] = 10.8f;
            // Slice 1 repeats that layout with slightly higher values, e.g. [1,1,1] is 14.6
            // against 14.1 in slice 0. The values rise again in each later slice, reaching 15.5 at
            // [4,1,1].
            values[1,0,0] = 25.0f;
            values[1,0,1] = 25.0f;
            values[1,0,2] = 30.0f;
            values[1,0,3] = 35.0f;
            values[1,0,4] = 40.0f;
            values[1,0,5] = 46.0f;
            values[1,1,0] = 16.0f;
            values[1,1,1] = 14.6f;
            values[1,1,2] = 14.6f;
            values[1,1,3] = 14.0f;
            values[1,1,4] = 13.1f;
            values[1,1,5] = 9.5f;
            values[1,2,0] = 19.0f;
            values[1,2,1] = 15.6f;
            values[1,2,2] = 15.6f;
            values[1,2,3] = 15.0f;
            values[1,2,4] = 13.9f;
            values[1,2,5] = 10.2f;
            values[1,3,0] = 22.0f;
            values[1,3,1] = 17.1f;
            values[1,3,2] = 17.1f;
            values[1,3,3] = 16.4f;
            values[1,3,4] = 15.3f;
            values[1,3,5] = 11.2f;
            values[2,0,0] = 27.0f;
            values[2,0,1] = 25.0f;
            values[2,0,2] = 30.0f;
            values[2,0,3] = 35.0f;
            values[2,0,4] = 40.0f;
            values[2,0,5] = 46.0f;
            values[2,1,0] = 16.0f;
            values[2,1,1] = 15.1f;
            values[2,1,2] = 15.1f;
            values[2,1,3] = 14.5f;
            values[2,1,4] = 13.5f;
            values[2,1,5] = 9.9f;
            values[2,2,0] = 19.0f;
            values[2,2,1] = 16.1f;
            values[2,2,2] = 16.1f;
            values[2,2,3] = 15.5f;
            values[2,2,4] = 14.4f;
            values[2,2,5] = 10.5f;
            values[2,3,0] = 22.0f;
            values[2,3,1] = 17.7f;
            values[2,3,2] = 17.7f;
            values[2,3,3] = 17.0f;
            values[2,3,4] = 15.8f;
            values[2,3,5] = 11.5f;
            values[3,0,0] = 29.0f;
            values[3,0,1] = 25.0f;
            values[3,0,2] = 30.0f;
            values[3,0,3] = 35.0f;
            values[3,0,4] = 40.0f;
            values[3,0,5] = 46.0f;
            values[3,1,0] = 16.0f;
            values[3,1,1] = 15.3f;
            values[3,1,2] = 15.3f;
            values[3,1,3] = 14.7f;
            values[3,1,4] = 13.7f;
            values[3,1,5] = 10.0f;
            values[3,2,0] = 19.0f;
            values[3,2,1] = 16.4f;
            values[3,2,2] = 16.4f;
            values[3,2,3] = 15.7f;
            values[3,2,4] = 14.6f;
            values[3,2,5] = 10.7f;
            values[3,3,0] = 22.0f;
            values[3,3,1] = 17.9f;
            values[3,3,2] = 17.9f;
            values[3,3,3] = 17.2f;
            values[3,3,4] = 16.0f;
            values[3,3,5] = 11.7f;
            values[4,0,0] = 32.0f;
            values[4,0,1] = 25.0f;
            values[4,0,2] = 30.0f;
            values[4,0,3] = 35.0f;
            values[4,0,4] = 40.0f;
            values[4,0,5] = 46.0f;
            values[4,1,0] = 16.0f;
            values[4,1,1] = 15.5f;
            values[4,1,2] = 15.5f;
            values[4,1,3] = 14.9f;
            values[4,1,4] = 13.9f;
            values[4,1,5] = 10.2f;
            values[4,2,0] = 19.0f;
            values[4,2,1] = 16.6f;
            values[4,2,2] = 16.6f;
            values[4,2,3] = 16.0f;
            values[4,2,4] = 14.8f;
            values[4,2,5] = 10.9f;
            values[4,3,0] = 22.0f;
            values[4,3,1] = 18.2f;
            values[4,3,2] = 18.2f;
            values[4,3,3] = 17.5f;
            values[4,3,4] = 16.3f;
            values[4,3,5] = 11.9f;

            // Data is assigned only after the last cell is written, so this constructor never
            // hands over a partly filled array.
            Data = values;
        }

    }
}
