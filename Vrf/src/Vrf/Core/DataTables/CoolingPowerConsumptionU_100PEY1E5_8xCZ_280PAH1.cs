/*
 * Builds one fixed 5 x 4 x 6 lookup table of nullable floats in the constructor and hands it to
 * the inherited Data property, with a source note in Comment. It uses the same layout as the other
 * table here: a key in [i,0,0], column headings in row 0, row headings in column 0, and body
 * values in the rest. The only differences are the last column heading and the body values.
 */
using System;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members to TableBase. The contents are fixed and set once per instance.
    /// </summary>
    class CoolingPowerConsumptionU_100PEY1E5_8xCZ_280PAH1 : TableBase
    {
        public CoolingPowerConsumptionU_100PEY1E5_8xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // All 120 cells are assigned below, so no entry is left null.
            Nullable<Single>[,,] data = new Nullable<Single>[5, 4, 6];
            // Slice keys 23, 25, 27, 29, 32 match the other table, so both can be indexed the same
            // way by slice.
            data[0, 0, 0] = 23;
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            // The last column heading is 43, not the 46 of the other table, so the same column
            // index does not always mean the same heading in both tables.
            data[0, 0, 5] = 43;
            data[0, 1, 0] = 16;
            // For example, data[0,1,3] = 3.99 is the value at slice key 23, row heading 16 and
            // column heading 35.
            data[0, 1, 1] = 3.45f;
            data[0, 1, 2] = 3.72f;
            data[0, 1, 3] = 3.99f;
            data[0, 1, 4] = 3.79f;
            // In every row the values peak at column 3, fall a little at column 4, and fall much
            // further at column 5. Here 3.99 and 3.79 are followed by 1.42.
            data[0, 1, 5] = 1.42f;
            data[0, 2, 0] = 19;
            data[0, 2, 1] = 3.60f;
            data[0, 2, 2] = 3.88f;
            data[0, 2, 3] = 4.16f;
            data[0, 2, 4] = 3.95f;
            data[0, 2, 5] = 1.49f;
            data[0, 3, 0] = 22;
            data[0, 3, 1] = 3.73f;
            data[0, 3, 2] = 4.01f;
            data[0, 3, 3] = 4.30f;
            data[0, 3, 4] = 4.09f;
            data[0, 3, 5] = 1.54f;
            // The values rise with the slice key: cell [x,1,1] goes 3.45, 3.51, 3.57, 3.58, 3.59.
            data[1, 0, 0] = 25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 43;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 3.51f;
            data[1, 1, 2] = 3.78f;
            data[1, 1, 3] = 4.06f;
            data[1, 1, 4] = 3.85f;
            data[1, 1, 5] = 1.45f;
            data[1, 2, 0] = 19;
            data[1, 2, 1] = 3.66f;
            data[1, 2, 2] = 3.95f;
            data[1, 2, 3] = 4.23f;
            data[1, 2, 4] = 4.02f;
            data[1, 2, 5] = 1.51f;
            data[1, 3, 0] = 22;
            data[1, 3, 1] = 3.79f;
            data[1, 3, 2] = 4.08f;
            data[1, 3, 3] = 4.38f;
            data[1, 3, 4] = 4.16f;
            data[1, 3, 5] = 1.56f;
            data[2, 0, 0] = 27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 43;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 3.57f;
            data[2, 1, 2] = 3.85f;
            data[2, 1, 3] = 4.12f;
            data[2, 1, 4] = 3.92f;
            data[2, 1, 5] = 1.47f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 3.72f;
            data[2, 2, 2] = 4.01f;
            data[2, 2, 3] = 4.30f;
            data[2, 2, 4] = 4.09f;
            data[2, 2, 5] = 1.54f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 3.85f;
            data[2, 3, 2] = 4.15f;
            data[2, 3, 3] = 4.45f;
            data[2, 3, 4] = 4.23f;
            data[2, 3, 5] = 1.59f;
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 43;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 3.58f;
            data[3, 1, 2] = 3.86f;
            data[3, 1, 3] = 4.13f;
            data[3, 1, 4] = 3.93f;
            data[3, 1, 5] = 1.48f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 3.73f;
            data[3, 2, 2] = 4.02f;
            data[3, 2, 3] = 4.31f;
            data[3, 2, 4] = 4.10f;
            data[3, 2, 5] = 1.54f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 3.86f;
            data[3, 3, 2] = 4.16f;
            data[3, 3, 3] = 4.46f;
            data[3, 3, 4] = 4.24f;
            data[3, 3, 5] = 1.59f;
            data[4, 0, 0] = 32;
            data[4, 0, 1] = 25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 43;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 3.59f;
            data[4, 1, 2] = 3.86f;
            data[4, 1, 3] = 4.14f;
            data[4, 1, 4] = 3.94f;
            data[4, 1, 5] = 1.48f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 3.74f;
            data[4, 2, 2] = 4.03f;
            data[4, 2, 3] = 4.32f;
            data[4, 2, 4] = 4.11f;
            data[4, 2, 5] = 1.54f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 3.87f;
            data[4, 3, 2] = 4.17f;
            // 4.47 is the largest body value in this table.
            data[4, 3, 3] = 4.47f;
            data[4, 3, 4] = 4.25f;
            data[4, 3, 5] = 1.60f;

            // Set only after every cell is filled.
            Data = data;
        }
    }
}
