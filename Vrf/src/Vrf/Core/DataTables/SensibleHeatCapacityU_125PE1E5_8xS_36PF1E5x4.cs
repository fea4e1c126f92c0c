/*
 * Builds a second fixed lookup table of the same shape in its constructor and passes it to
 * TableBase through the inherited Comment and Data members. The 5×4×6 grid holds five slices. Each
 * slice has its key in cell [s,0,0], column headings 25 to 46 in the rest of row 0, row headings
 * 16, 19, 22 in column 0, and a 3×5 block of values. The slice keys and all headings match those
 * of SensibleHeatCapacityU_125PE1E5_8xS_125PU1E5, and only the body values differ, so both tables
 * can be indexed the same way.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PE1E5_8xS_36PF1E5x4 : TableBase
    {
        #region Constructors

        /// <summary>
        /// All 120 cells are assigned, so no nullable entry stays null once the constructor
        /// returns.
        /// </summary>
        public SensibleHeatCapacityU_125PE1E5_8xS_36PF1E5x4()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            Single?[,,] data = new Single?[5, 4, 6];

            // Slice 0 has key 23, followed by the shared column headings.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 46;

            data[0, 1, 0] = 16;
            data[0, 1, 1] = 12.1f;
            data[0, 1, 2] = 12.1f;
            data[0, 1, 3] = 11.7f;
            data[0, 1, 4] = 11.4f;
            data[0, 1, 5] = 8.3f;

            // In this slice, values drop as the row heading rises: at column 25 they are 12.1 (row
            // 16), 8.6 (row 19) and 4.9 (row 22).
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 8.6f;
            data[0, 2, 2] = 8.6f;
            data[0, 2, 3] = 8.3f;
            data[0, 2, 4] = 8.1f;
            data[0, 2, 5] = 6.8f;

            data[0, 3, 0] = 22;
            data[0, 3, 1] = 4.9f;
            data[0, 3, 2] = 4.9f;
            data[0, 3, 3] = 4.7f;
            data[0, 3, 4] = 4.4f;
            data[0, 3, 5] = 3.3f;


            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 46;

            data[1, 1, 0] = 16;
            data[1, 1, 1] = 13.2f;
            data[1, 1, 2] = 13.2f;
            data[1, 1, 3] = 12.7f;
            data[1, 1, 4] = 11.8f;
            data[1, 1, 5] = 8.6f;

            data[1, 2, 0] = 19;
            data[1, 2, 1] = 11.2f;
            data[1, 2, 2] = 11.3f;
            data[1, 2, 3] = 10.9f;
            data[1, 2, 4] = 10.7f;
            data[1, 2, 5] = 9.2f;

            data[1, 3, 0] = 22;
            data[1, 3, 1] = 7.6f;
            data[1, 3, 2] = 7.5f;
            data[1, 3, 3] = 7.5f;
            data[1, 3, 4] = 7.1f;
            data[1, 3, 5] = 5.8f;


            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 46;

            data[2, 1, 0] = 16;
            data[2, 1, 1] = 13.6f;
            data[2, 1, 2] = 13.6f;
            data[2, 1, 3] = 13.1f;
            data[2, 1, 4] = 12.2f;
            data[2, 1, 5] = 8.9f;

            // Here the order flips: row 19 (14.0 at column 25) is larger than row 16 (13.6), so
            // code reading this table cannot assume that values fall as the row heading rises.
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 14.0f;
            data[2, 2, 2] = 14.1f;
            data[2, 2, 3] = 13.6f;
            data[2, 2, 4] = 13.0f;
            data[2, 2, 5] = 9.5f;

            data[2, 3, 0] = 22;
            data[2, 3, 1] = 10.4f;
            data[2, 3, 2] = 10.6f;
            data[2, 3, 3] = 10.0f;
            data[2, 3, 4] = 9.9f;
            data[2, 3, 5] = 8.5f;


            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 46;

            data[3, 1, 0] = 16;
            data[3, 1, 1] = 13.8f;
            data[3, 1, 2] = 13.8f;
            data[3, 1, 3] = 13.3f;
            data[3, 1, 4] = 12.4f;
            data[3, 1, 5] = 9.0f;

            // Worked read-out: data[3,2,4] = 13.2 pairs slice key 29 with row heading 19
            // (data[3,2,0]) and column heading 40 (data[3,0,4]).
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 14.8f;
            data[3, 2, 2] = 14.8f;
            data[3, 2, 3] = 14.2f;
            data[3, 2, 4] = 13.2f;
            data[3, 2, 5] = 9.7f;

            data[3, 3, 0] = 22;
            data[3, 3, 1] = 13.2f;
            data[3, 3, 2] = 13.2f;
            data[3, 3, 3] = 12.7f;
            data[3, 3, 4] = 12.7f;
            data[3, 3, 5] = 10.6f;


            // Final slice, key 32; in this slice each body row falls or holds steady from column
            // 25 to column 46, for example from 13.3 down to 10.7 at row 22.
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 46;

            data[4, 1, 0] = 16;
            data[4, 1, 1] = 14.0f;
            data[4, 1, 2] = 14.0f;
            data[4, 1, 3] = 13.5f;
            data[4, 1, 4] = 12.6f;
            data[4, 1, 5] = 9.2f;

            data[4, 2, 0] = 19;
            data[4, 2, 1] = 15.0f;
            data[4, 2, 2] = 15.0f;
            data[4, 2, 3] = 14.4f;
            data[4, 2, 4] = 13.4f;
            data[4, 2, 5] = 9.8f;

            data[4, 3, 0] = 22;
            data[4, 3, 1] = 13.3f;
            data[4, 3, 2] = 13.3f;
            data[4, 3, 3] = 12.9f;
            data[4, 3, 4] = 12.8f;
            data[4, 3, 5] = 10.7f;

            // Data is assigned only after the grid is complete, so the base class receives every
            // cell already set.
            Data = data;
        }

        #endregion
    }
}
