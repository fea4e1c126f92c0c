/*
 * Builds a fixed lookup table of 120 nullable single-precision numbers and stores it, with a text
 * note, on the inherited TableBase members. The array is 5 slabs of 4 rows by 6 columns. In each
 * slab the corner cell holds the slab key, row 0 holds five column keys and column 0 holds three
 * row keys, so the values sit in rows 1 to 3 and columns 1 to 5. The table is fully built in the
 * constructor and takes no input.
 */
using System;
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members of its own: all of its state is the Comment and Data it inherits.
    /// </summary>
    internal class SensibleHeatCapacityU_140PEY1E8xCZ_280PAH1 : TableBase
    {
        public SensibleHeatCapacityU_140PEY1E8xCZ_280PAH1()
        {
            // Plain text naming a source file. Nothing in this constructor reads it back or uses
            // it to build the numbers.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Nullable floats let a cell stay empty, but every one of the 120 cells here is
            // assigned, so none is left null.
            Single?[,,] NumArray = new Single?[5, 4, 6];
            // Slab corner keys rise down the slabs: 23, 25, 27, 29 and 32.
            NumArray[0, 0, 0] = 23;

            // Column keys 25, 30, 35, 40, 43 are repeated unchanged in each of the five slabs.
            NumArray[0, 0, 1] = 25;

            NumArray[0, 0, 2] = 30;
            NumArray[0, 0, 3] = 35;

            NumArray[0, 0, 4] = 40;

            NumArray[0, 0, 5] = 43;

            // Row keys 16, 19, 22 are likewise the same in every slab.
            NumArray[0, 1, 0] = 16;


            // Worked lookup: NumArray[0, 1, 2] = 10.5 is the value for slab key 23, row key 16 and
            // column key 30.
            NumArray[0, 1, 1] = 10.4f;

            NumArray[0, 1, 2] = 10.5f;

            NumArray[0, 1, 3] = 10.1f;
            NumArray[0, 1, 4] = 9.8f;

            NumArray[0, 1, 5] = 7.7f;

            NumArray[0, 2, 0] = 19;

            // Within a column the value falls as the row key rises, for example 10.4, 8 and 5.7
            // down column 1 of this slab.
            NumArray[0, 2, 1] = 8;

            NumArray[0, 2, 2] = 8.1f;
            NumArray[0, 2, 3] = 7.8f;

            NumArray[0, 2, 4] = 7.4f;

            NumArray[0, 2, 5] = 5.6f;

            NumArray[0, 3, 0] = 22;

            NumArray[0, 3, 1] = 5.7f;

            NumArray[0, 3, 2] = 5.6f;
            NumArray[0, 3, 3] = 5.5f;

            NumArray[0, 3, 4] = 5.1f;

            NumArray[0, 3, 5] = 3.7f;

            // From here the slab layout repeats with corner key 25, and only the values change.
            NumArray[1, 0, 0] = 25;

            NumArray[1, 0, 1] = 25;

            NumArray[1, 0, 2] = 30;
            NumArray[1, 0, 3] = 35;

            NumArray[1, 0, 4] = 40;

            NumArray[1, 0, 5] = 43;

            NumArray[1, 1, 0] = 16;


            NumArray[1, 1, 1] = 12.3f;

            NumArray[1, 1, 2] = 12.4f;

            NumArray[1, 1, 3] = 11.9f;
            NumArray[1, 1, 4] = 11.7f;

            NumArray[1, 1, 5] = 9;

            NumArray[1, 2, 0] = 19;

            NumArray[1, 2, 1] = 9.8f;

            NumArray[1, 2, 2] = 9.9f;
            NumArray[1, 2, 3] = 9.5f;

            NumArray[1, 2, 4] = 9.2f;

            NumArray[1, 2, 5] = 7.2f;

            NumArray[1, 3, 0] = 22;

            NumArray[1, 3, 1] = 7.4f;

            NumArray[1, 3, 2] = 7.5f;
            NumArray[1, 3, 3] = 7.1f;

            NumArray[1, 3, 4] = 6.8f;

            NumArray[1, 3, 5] = 5.2f;

            // Third slab, corner key 27, with the same row and column keys.
            NumArray[2, 0, 0] = 27;

            NumArray[2, 0, 1] = 25;

            NumArray[2, 0, 2] = 30;
            NumArray[2, 0, 3] = 35;

            NumArray[2, 0, 4] = 40;

            NumArray[2, 0, 5] = 43;

            NumArray[2, 1, 0] = 16;


            NumArray[2, 1, 1] = 14.2f;

            NumArray[2, 1, 2] = 14.3f;

            NumArray[2, 1, 3] = 13.9f;
            NumArray[2, 1, 4] = 13.5f;

            NumArray[2, 1, 5] = 9.9f;

            NumArray[2, 2, 0] = 19;

            NumArray[2, 2, 1] = 11.7f;

            NumArray[2, 2, 2] = 11.8f;
            NumArray[2, 2, 3] = 11.4f;

            NumArray[2, 2, 4] = 11.1f;

            NumArray[2, 2, 5] = 8.7f;

            NumArray[2, 3, 0] = 22;

            NumArray[2, 3, 1] = 9.3f;

            NumArray[2, 3, 2] = 9.4f;
            NumArray[2, 3, 3] = 9;

            NumArray[2, 3, 4] = 8.7f;

            NumArray[2, 3, 5] = 6.7f;

            // Fourth slab, corner key 29.
            NumArray[3, 0, 0] = 29;

            NumArray[3, 0, 1] = 25;

            NumArray[3, 0, 2] = 30;
            NumArray[3, 0, 3] = 35;

            NumArray[3, 0, 4] = 40;

            NumArray[3, 0, 5] = 43;

            NumArray[3, 1, 0] = 16;


            NumArray[3, 1, 1] = 15.3f;

            NumArray[3, 1, 2] = 15.3f;

            NumArray[3, 1, 3] = 14.7f;
            NumArray[3, 1, 4] = 13.7f;

            NumArray[3, 1, 5] = 10;

            NumArray[3, 2, 0] = 19;

            NumArray[3, 2, 1] = 13.5f;

            NumArray[3, 2, 2] = 13.5f;
            NumArray[3, 2, 3] = 13.1f;

            NumArray[3, 2, 4] = 12.9f;

            NumArray[3, 2, 5] = 10.1f;

            NumArray[3, 3, 0] = 22;

            NumArray[3, 3, 1] = 11.1f;

            NumArray[3, 3, 2] = 11.2f;
            NumArray[3, 3, 3] = 10.8f;

            NumArray[3, 3, 4] = 10.5f;

            NumArray[3, 3, 5] = 8.2f;

            // Last slab, corner key 32. Its values are the largest here, for example 15.5 against
            // 10.4 in slab 0 for row 16 and column 25.
            NumArray[4, 0, 0] = 32;

            NumArray[4, 0, 1] = 25;

            NumArray[4, 0, 2] = 30;
            NumArray[4, 0, 3] = 35;

            NumArray[4, 0, 4] = 40;

            NumArray[4, 0, 5] = 43;

            NumArray[4, 1, 0] = 16;


            NumArray[4, 1, 1] = 15.5f;

            NumArray[4, 1, 2] = 15.5f;

            NumArray[4, 1, 3] = 14.9f;
            NumArray[4, 1, 4] = 13.9f;

            NumArray[4, 1, 5] = 10.2f;

            NumArray[4, 2, 0] = 19;

            NumArray[4, 2, 1] = 13.7f;

            NumArray[4, 2, 2] = 13.7f;
            NumArray[4, 2, 3] = 13.4f;

            NumArray[4, 2, 4] = 13;

            NumArray[4, 2, 5] = 10.3f;

            NumArray[4, 3, 0] = 22;

            NumArray[4, 3, 1] = 11.3f;

            NumArray[4, 3, 2] = 11.4f;
            NumArray[4, 3, 3] = 11;

            NumArray[4, 3, 4] = 10.7f;

            NumArray[4, 3, 5] = 8.3f;

            


            // Data receives keys and values together in one array, so any reader must skip row 0
            // and column 0 of each slab to reach the values.
            Data = NumArray;
        }
    }
}
