/*
 * Builds one fixed lookup grid in code. The constructor records a source note, fills a
 * five-by-four-by-six array of nullable floats cell by cell, and stores it in the Data member
 * inherited from TableBase. The values match those in
 * CoolingCapacityPerformanceU_140PEY1E8xS_71PK1E5x2 cell for cell, so an edit to one table is not
 * carried to the other. Each of the five slices has a header row (a corner key, then 25, 30, 35,
 * 40, 43) and three data rows keyed 16, 19 and 22.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields of its own, so the Comment and Data set in its constructor are all it
    /// adds to TableBase.
    /// </summary>
    class CoolingCapacityPerformanceU_140PEY1E8xS_71PN1E5x2: TableBase
    {
        public CoolingCapacityPerformanceU_140PEY1E8xS_71PN1E5x2()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            
            // Every one of the 120 cells is assigned below, so no cell is left at the null default
            // of a Nullable<float> array. Resizing without adding assignments would leave the
            // extra cells null.
            Nullable<float>[,,] newTable = new Nullable<float>[5,4,6];


            // Slice 0 header row: cell 0 holds the corner key 23, and cells 1 to 5 hold column
            // values shared by all slices.
            newTable[0, 0, 0] = 23;
            newTable[0, 0, 1] = 25;
            newTable[0, 0, 2] = 30;
            newTable[0, 0, 3] = 35;
            newTable[0, 0, 4] = 40;
            newTable[0, 0, 5] = 43;
            // First data row. Its key is in cell 0, cells 1 and 2 hold the same value, and the
            // values then drop to 9.2 by cell 5. The other data rows follow the same pattern.
            newTable[0, 1, 0] = 16;
            newTable[0, 1, 1] = 14.1f;
            newTable[0, 1, 2] = 14.1f;
            newTable[0, 1, 3] = 13.6f;
            newTable[0, 1, 4] = 12.6f;
            newTable[0, 1, 5] = 9.2f;
            newTable[0, 2, 0] = 19;
            newTable[0, 2, 1] = 15.1f;
            newTable[0, 2, 2] = 15.1f;
            newTable[0, 2, 3] = 14.5f;
            newTable[0, 2, 4] = 13.5f;
            newTable[0, 2, 5] = 9.8f;
            newTable[0, 3, 0] = 22;
            newTable[0, 3, 1] = 16.5f;
            newTable[0, 3, 2] = 16.5f;
            newTable[0, 3, 3] = 15.9f;
            newTable[0, 3, 4] = 14.8f;
            newTable[0, 3, 5] = 10.8f;
            // Slices 1 to 4 keep this layout with corner keys 25, 27, 29 and 32. Their data values
            // grow with the slice, for example row key 19, cell 3 reads 14.5, 15, 15.5, 15.7, 16.
            newTable[1, 0, 0] = 25;
            newTable[1, 0, 1] = 25;
            newTable[1, 0, 2] = 30;
            newTable[1, 0, 3] = 35;
            newTable[1, 0, 4] = 40;
            newTable[1, 0, 5] = 43;
            newTable[1, 1, 0] = 16;
            newTable[1, 1, 1] = 14.6f;
            newTable[1, 1, 2] = 14.6f;
            newTable[1, 1, 3] = 14;
            newTable[1, 1, 4] = 13.1f;
            newTable[1, 1, 5] = 9.5f;
            newTable[1, 2, 0] = 19;
            newTable[1, 2, 1] = 15.6f;
            newTable[1, 2, 2] = 15.6f;
            newTable[1, 2, 3] = 15;
            newTable[1, 2, 4] = 13.9f;
            newTable[1, 2, 5] = 10.2f;
            newTable[1, 3, 0] = 22;
            newTable[1, 3, 1] = 17.1f;
            newTable[1, 3, 2] = 17.1f;
            newTable[1, 3, 3] = 16.4f;
            newTable[1, 3, 4] = 15.3f;
            newTable[1, 3, 5] = 11.2f;
            newTable[2, 0, 0] = 27;
            newTable[2, 0, 1] = 25;
            newTable[2, 0, 2] = 30;
            newTable[2, 0, 3] = 35;
            newTable[2, 0, 4] = 40;
            newTable[2, 0, 5] = 43;
            newTable[2, 1, 0] = 16;
            newTable[2, 1, 1] = 15.1f;
            newTable[2, 1, 2] = 15.1f;
            newTable[2, 1, 3] = 14.5f;
            newTable[2, 1, 4] = 13.5f;
            newTable[2, 1, 5] = 9.9f;
            newTable[2, 2, 0] = 19;
            newTable[2, 2, 1] = 16.1f;
            newTable[2, 2, 2] = 16.1f;
            newTable[2, 2, 3] = 15.5f;
            newTable[2, 2, 4] = 14.4f;
            newTable[2, 2, 5] = 10.5f;
            newTable[2, 3, 0] = 22;
            newTable[2, 3, 1] = 17.7f;
            newTable[2, 3, 2] = 17.7f;
            newTable[2, 3, 3] = 17;
            newTable[2, 3, 4] = 15.8f;
            newTable[2, 3, 5] = 11.5f;
            newTable[3, 0, 0] = 29;
            newTable[3, 0, 1] = 25;
            newTable[3, 0, 2] = 30;
            newTable[3, 0, 3] = 35;
            newTable[3, 0, 4] = 40;
            newTable[3, 0, 5] = 43;
            newTable[3, 1, 0] = 16;
            newTable[3, 1, 1] = 15.3f;
            newTable[3, 1, 2] = 15.3f;
            newTable[3, 1, 3] = 14.7f;
            newTable[3, 1, 4] = 13.7f;
            newTable[3, 1, 5] = 10;
            newTable[3, 2, 0] = 19;
            newTable[3, 2, 1] = 16.4f;
            newTable[3, 2, 2] = 16.4f;
            newTable[3, 2, 3] = 15.7f;
            newTable[3, 2, 4] = 14.6f;
            newTable[3, 2, 5] = 10.7f;
            newTable[3, 3, 0] = 22;
            newTable[3, 3, 1] = 17.9f;
            newTable[3, 3, 2] = 17.9f;
            newTable[3, 3, 3] = 17.2f;
            newTable[3, 3, 4] = 16;
            newTable[3, 3, 5] = 11.7f;
            newTable[4, 0, 0] = 32;
            newTable[4, 0, 1] = 25;
            newTable[4, 0, 2] = 30;
            newTable[4, 0, 3] = 35;
            newTable[4, 0, 4] = 40;
            newTable[4, 0, 5] = 43;
            // Final slice, keyed 32: its rows hold the highest value at each position, ending at
            // 11.9 for row key 22, cell 5.
            newTable[4, 1, 0] = 16;
            newTable[4, 1, 1] = 15.5f;
            newTable[4, 1, 2] = 15.5f;
            newTable[4, 1, 3] = 14.9f;
            newTable[4, 1, 4] = 13.9f;
            newTable[4, 1, 5] = 10.2f;
            newTable[4, 2, 0] = 19;
            newTable[4, 2, 1] = 16.6f;
            newTable[4, 2, 2] = 16.6f;
            newTable[4, 2, 3] = 16;
            newTable[4, 2, 4] = 14.8f;
            newTable[4, 2, 5] = 10.9f;
            newTable[4, 3, 0] = 22;
            newTable[4, 3, 1] = 18.2f;
            newTable[4, 3, 2] = 18.2f;
            newTable[4, 3, 3] = 17.5f;
            newTable[4, 3, 4] = 16.3f;
            newTable[4, 3, 5] = 11.9f;

            // The assignment comes only once all cells are set, so Data never receives a partly
            // filled array from this constructor.
            Data = newTable;
        }
    }
}
