
/*
 * Fills a 5×4×6 grid of nullable floats with fixed literals, tags it with a source label through
 * Comment and hands the grid to the inherited Data member. Each first index selects one slice.
 * Inside a slice, row 0 and column 0 hold headers and the other 3×5 cells hold values. All 120
 * cells are set, so none stays null, and the table is complete once the constructor returns.
 */
namespace Vrf.Core.DataTables
{
/// <summary>
/// Adds nothing but the constructor and relies on TableBase for Comment and Data.
/// </summary>
class CoolingPowerConsumptionU_100PEY1E5_8xS_50PT2E5x2 : TableBase
{
        public CoolingPowerConsumptionU_100PEY1E5_8xS_50PT2E5x2()
        {
            // Records where the numbers come from; it does not change any value.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Index order is [slice, row, column]: 5 slices, a header row plus 3 value rows, and a
            // header column plus 5 value columns.
            float?[, ,] d = new float?[5, 4, 6];
            // Cell [i,0,0] holds the slice's key (23 here, then 25, 27, 29, 32), and [i,0,1..5]
            // hold the column headers 25, 30, 35, 40, 43, identical in every slice.
            d[0, 0, 0] = 23;
            d[0, 0, 1] = 25;
            d[0, 0, 2] = 30;
            d[0, 0, 3] = 35;
            d[0, 0, 4] = 40;
            d[0, 0, 5] = 43;
            // Column 0 of each value row holds its row header (16, 19, 22 in every slice). For
            // example, d[0,1,3] = 4.02 sits in slice 23, row 16, column 35.
            d[0, 1, 0] = 16;
            d[0, 1, 1] = 3.49f;
            d[0, 1, 2] = 3.76f;
            d[0, 1, 3] = 4.02f;
            d[0, 1, 4] = 3.82f;
            d[0, 1, 5] = 2.64f;
            d[0, 2, 0] = 19;
            d[0, 2, 1] = 3.64f;
            d[0, 2, 2] = 3.92f;
            d[0, 2, 3] = 4.2f;
            d[0, 2, 4] = 3.99f;
            d[0, 2, 5] = 2.75f;
            d[0, 3, 0] = 22;
            d[0, 3, 1] = 3.76f;
            d[0, 3, 2] = 4.05f;
            d[0, 3, 3] = 4.34f;
            d[0, 3, 4] = 4.13f;
            d[0, 3, 5] = 2.84f;
            // Second slice, key 25; headers repeat and only the values shift.
            d[1, 0, 0] = 25;
            d[1, 0, 1] = 25;
            d[1, 0, 2] = 30;
            d[1, 0, 3] = 35;
            d[1, 0, 4] = 40;
            d[1, 0, 5] = 43;
            d[1, 1, 0] = 16;
            d[1, 1, 1] = 3.54f;
            d[1, 1, 2] = 3.82f;
            d[1, 1, 3] = 4.09f;
            d[1, 1, 4] = 3.89f;
            d[1, 1, 5] = 2.68f;
            d[1, 2, 0] = 19;
            d[1, 2, 1] = 3.7f;
            d[1, 2, 2] = 3.98f;
            d[1, 2, 3] = 4.27f;
            d[1, 2, 4] = 4.06f;
            d[1, 2, 5] = 2.8f;
            d[1, 3, 0] = 22;
            d[1, 3, 1] = 3.82f;
            d[1, 3, 2] = 4.12f;
            d[1, 3, 3] = 4.42f;
            d[1, 3, 4] = 4.2f;
            d[1, 3, 5] = 2.89f;
            d[2, 0, 0] = 27;
            d[2, 0, 1] = 25;
            d[2, 0, 2] = 30;
            d[2, 0, 3] = 35;
            d[2, 0, 4] = 40;
            d[2, 0, 5] = 43;
            d[2, 1, 0] = 16;
            d[2, 1, 1] = 3.6f;
            d[2, 1, 2] = 3.88f;
            d[2, 1, 3] = 4.16f;
            d[2, 1, 4] = 3.95f;
            d[2, 1, 5] = 2.73f;
            d[2, 2, 0] = 19;
            d[2, 2, 1] = 3.76f;
            d[2, 2, 2] = 4.05f;
            d[2, 2, 3] = 4.34f;
            d[2, 2, 4] = 4.12f;
            d[2, 2, 5] = 2.84f;
            d[2, 3, 0] = 22;
            d[2, 3, 1] = 3.89f;
            d[2, 3, 2] = 4.19f;
            d[2, 3, 3] = 4.49f;
            d[2, 3, 4] = 4.27f;
            d[2, 3, 5] = 2.94f;
            d[3, 0, 0] = 29;
            d[3, 0, 1] = 25;
            d[3, 0, 2] = 30;
            d[3, 0, 3] = 35;
            d[3, 0, 4] = 40;
            d[3, 0, 5] = 43;
            d[3, 1, 0] = 16;
            d[3, 1, 1] = 3.61f;
            d[3, 1, 2] = 3.89f;
            d[3, 1, 3] = 4.17f;
            d[3, 1, 4] = 3.96f;
            d[3, 1, 5] = 2.73f;
            d[3, 2, 0] = 19;
            d[3, 2, 1] = 3.77f;
            d[3, 2, 2] = 4.06f;
            d[3, 2, 3] = 4.35f;
            d[3, 2, 4] = 4.13f;
            d[3, 2, 5] = 2.85f;
            d[3, 3, 0] = 22;
            d[3, 3, 1] = 3.9f;
            d[3, 3, 2] = 4.2f;
            d[3, 3, 3] = 4.5f;
            d[3, 3, 4] = 4.28f;
            d[3, 3, 5] = 2.95f;
            // Last slice, key 32; the keys step by 2 except this final step of 3.
            d[4, 0, 0] = 32;
            d[4, 0, 1] = 25;
            d[4, 0, 2] = 30;
            d[4, 0, 3] = 35;
            d[4, 0, 4] = 40;
            d[4, 0, 5] = 43;
            d[4, 1, 0] = 16;
            d[4, 1, 1] = 3.62f;
            d[4, 1, 2] = 3.9f;
            d[4, 1, 3] = 4.18f;
            d[4, 1, 4] = 3.97f;
            d[4, 1, 5] = 2.74f;
            d[4, 2, 0] = 19;
            d[4, 2, 1] = 3.78f;
            d[4, 2, 2] = 4.07f;
            d[4, 2, 3] = 4.36f;
            d[4, 2, 4] = 4.14f;
            d[4, 2, 5] = 2.86f;
            d[4, 3, 0] = 22;
            d[4, 3, 1] = 3.91f;
            d[4, 3, 2] = 4.21f;
            // Trace: d[4,3,3] = 4.51 is the value for slice 32, row 22, column 35.
            d[4, 3, 3] = 4.51f;
            d[4, 3, 4] = 4.29f;
            d[4, 3, 5] = 2.96f;
            // Assigned only after every cell is filled, so the grid handed over is already
            // complete.
            Data = d;
        }
}
}
