/*
 * Builds a second fixed table with the same shape and the same header numbers in row 0 and column
 * 0 as the table above. It differs only in the decimal values in rows 1 to 3. Every value comes
 * from a literal assigned in the constructor, and nothing here reads the array back.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Like its sibling, this subclass adds nothing of its own and only sets inherited members.
    /// </summary>
    internal class SensibleHeatCapacityU_71PE1E5_8xS_71PU1E5 : TableBase
    {
        public SensibleHeatCapacityU_71PE1E5_8xS_71PU1E5()
        {
            // Comment holds the same source label string as the sibling table.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The bounds match the sibling table at 5 by 4 by 6. All 120 cells are assigned below,
            // so none stays null. Code that indexes both tables with the same coordinates
            // therefore sees the same layout.
            Data = new float?[5, 4, 6];

            // Row 0 matches the sibling's row 0 exactly, with [s,0,0] going 23 through 32 and the
            // columns repeating 25 to 46.
            Data[0, 0, 0] = 23;
            Data[0, 0, 1] = 25;
            Data[0, 0, 2] = 30;
            Data[0, 0, 3] = 35;
            Data[0, 0, 4] = 40;
            Data[0, 0, 5] = 46;

            // Row values do not rise left to right (6.2 down to 5.4 here) and do not rise from row
            // 1 to row 3 within a column.
            Data[0, 1, 0] = 16;
            Data[0, 1, 1] = 6.2f;
            Data[0, 1, 2] = 6.1f;
            Data[0, 1, 3] = 6.0f;
            Data[0, 1, 4] = 5.9f;
            Data[0, 1, 5] = 5.4f;

            Data[0, 2, 0] = 19;
            Data[0, 2, 1] = 4.6f;
            Data[0, 2, 2] = 4.5f;
            Data[0, 2, 3] = 4.4f;
            Data[0, 2, 4] = 4.3f;
            Data[0, 2, 5] = 3.9f;

            Data[0, 3, 0] = 22;
            Data[0, 3, 1] = 3f;
            Data[0, 3, 2] = 2.9f;
            Data[0, 3, 3] = 2.8f;
            Data[0, 3, 4] = 2.6f;
            Data[0, 3, 5] = 2.3f;

            Data[1, 0, 0] = 25;
            Data[1, 0, 1] = 25;
            Data[1, 0, 2] = 30;
            Data[1, 0, 3] = 35;
            Data[1, 0, 4] = 40;
            Data[1, 0, 5] = 46;

            Data[1, 1, 0] = 16;
            Data[1, 1, 1] = 7.2f;
            Data[1, 1, 2] = 7.1f;
            Data[1, 1, 3] = 6.9f;
            Data[1, 1, 4] = 6.8f;
            Data[1, 1, 5] = 6.3f;

            Data[1, 2, 0] = 19;
            Data[1, 2, 1] = 5.6f;
            Data[1, 2, 2] = 5.5f;
            Data[1, 2, 3] = 5.4f;
            Data[1, 2, 4] = 5.1f;
            Data[1, 2, 5] = 4.8f;

            Data[1, 3, 0] = 22; 
            Data[1, 3, 1] = 3.9f;
            Data[1, 3, 2] = 3.8f;
            Data[1, 3, 3] = 3.7f;
            Data[1, 3, 4] = 3.5f;
            Data[1, 3, 5] = 3.2f;

            Data[2, 0, 0] = 27;
            Data[2, 0, 1] = 25;
            Data[2, 0, 2] = 30;
            Data[2, 0, 3] = 35;
            Data[2, 0, 4] = 40;
            Data[2, 0, 5] = 46;

            // Row 1 is identical in slices 2, 3 and 4, reading 8.1, 7.9, 7.6, 7.2, 6.3. This is
            // the same run found in row 1 of the sibling's slices 3 and 4.
            Data[2, 1, 0] = 16;
            Data[2, 1, 1] = 8.1f;
            Data[2, 1, 2] = 7.9f;
            Data[2, 1, 3] = 7.6f;
            Data[2, 1, 4] = 7.2f;
            Data[2, 1, 5] = 6.3f;

            Data[2, 2, 0] = 19;
            Data[2, 2, 1] = 6.5f;
            Data[2, 2, 2] = 6.4f;
            Data[2, 2, 3] = 6.2f;
            Data[2, 2, 4] = 6.0f;
            Data[2, 2, 5] = 5.7f;

            Data[2, 3, 0] = 22;
            Data[2, 3, 1] = 4.8f;
            Data[2, 3, 2] = 4.7f;
            Data[2, 3, 3] = 4.6f;
            Data[2, 3, 4] = 4.4f;
            Data[2, 3, 5] = 4.1f;

            Data[3, 0, 0] = 29;
            Data[3, 0, 1] = 25;
            Data[3, 0, 2] = 30;
            Data[3, 0, 3] = 35;
            Data[3, 0, 4] = 40;
            Data[3, 0, 5] = 46;

            Data[3, 1, 0] = 16;
            Data[3, 1, 1] = 8.1f;
            Data[3, 1, 2] = 7.9f;
            Data[3, 1, 3] = 7.6f;
            Data[3, 1, 4] = 7.2f;
            Data[3, 1, 5] = 6.3f;

            Data[3, 2, 0] = 19;
            Data[3, 2, 1] = 7.4f;
            Data[3, 2, 2] = 7.3f;
            Data[3, 2, 3] = 7.2f;
            Data[3, 2, 4] = 6.9f;
            Data[3, 2, 5] = 6.6f;

            Data[3, 3, 0] = 22;
            Data[3, 3, 1] = 5.7f;
            Data[3, 3, 2] = 5.6f;
            Data[3, 3, 3] = 5.5f;
            Data[3, 3, 4] = 5.3f;
            Data[3, 3, 5] = 5.1f;

            // Slice 4 copies slice 3 except for its header cell, 32 in place of 29, so the two
            // should be edited together.
            Data[4, 0, 0] = 32;
            Data[4, 0, 1] = 25;
            Data[4, 0, 2] = 30;
            Data[4, 0, 3] = 35;
            Data[4, 0, 4] = 40;
            Data[4, 0, 5] = 46;

            Data[4, 1, 0] = 16;
            Data[4, 1, 1] = 8.1f;
            Data[4, 1, 2] = 7.9f;
            Data[4, 1, 3] = 7.6f;
            Data[4, 1, 4] = 7.2f;
            Data[4, 1, 5] = 6.3f;

            Data[4, 2, 0] = 19;
            Data[4, 2, 1] = 7.4f;
            Data[4, 2, 2] = 7.3f;
            Data[4, 2, 3] = 7.2f;
            Data[4, 2, 4] = 6.9f;
            Data[4, 2, 5] = 6.6f;

            Data[4, 3, 0] = 22;
            Data[4, 3, 1] = 5.7f;
            Data[4, 3, 2] = 5.6f;
            Data[4, 3, 3] = 5.5f;
            Data[4, 3, 4] = 5.3f;
            // This is the final cell [4,3,5]; after it the table is fully populated.
            Data[4, 3, 5] = 5.1f;
        }
    }
}
