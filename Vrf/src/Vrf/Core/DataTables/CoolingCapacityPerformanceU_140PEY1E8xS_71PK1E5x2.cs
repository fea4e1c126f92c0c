/*
 * Builds one fixed lookup grid in code. The constructor records a source note, fills a
 * five-by-four-by-six array of nullable floats cell by cell, and stores it in the Data member
 * inherited from TableBase. The first index picks one of five slices. In each slice, row 0 is a
 * header: a key in cell 0, then the five column values 25, 30, 35, 40 and 43. Rows 1 to 3 are data
 * rows, keyed by the 16, 19 or 22 in their cell 0.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields of its own, so the Comment and Data set in its constructor are all it
    /// adds to TableBase.
    /// </summary>
    class CoolingCapacityPerformanceU_140PEY1E8xS_71PK1E5x2: TableBase
    {
        public CoolingCapacityPerformanceU_140PEY1E8xS_71PK1E5x2()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            
            // All 120 cells (5 × 4 × 6) are assigned below, so none keeps the null that a new
            // Nullable<float> array starts with. If the sizes change without new assignments, the
            // extra cells stay null.
            Nullable<float>[,,] newTable = new Nullable<float>[5,4,6];


            // Slice 0 header row: the corner key 23 in cell 0, followed by column values that are
            // the same in every slice.
            newTable[0, 0, 0] = 23;
            newTable[0, 0, 1] = 25;
            newTable[0, 0, 2] = 30;
            newTable[0, 0, 3] = 35;
            newTable[0, 0, 4] = 40;
            newTable[0, 0, 5] = 43;
            // In every data row of this grid, cells 1 and 2 are equal and the values then fall
            // toward cell 5, for example 14.1, 14.1, 13.6, 12.6, 9.2 here.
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
            // Each later slice repeats this layout with a larger corner key (25, 27, 29, 32), and
            // its data values rise slice by slice. For row key 16, cell 1 goes 14.1, 14.6, 15.1,
            // 15.3, 15.5 across the five slices.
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
            // In the last slice, with key 32, sits the grid's largest value: 18.2 in row key 22,
            // cells 1 and 2.
            newTable[4, 0, 0] = 32;
            newTable[4, 0, 1] = 25;
            newTable[4, 0, 2] = 30;
            newTable[4, 0, 3] = 35;
            newTable[4, 0, 4] = 40;
            newTable[4, 0, 5] = 43;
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

            // The local array is handed over only after every cell is filled, so this constructor
            // never exposes a half-built grid through Data.
            Data = newTable;
        }
    }
}
