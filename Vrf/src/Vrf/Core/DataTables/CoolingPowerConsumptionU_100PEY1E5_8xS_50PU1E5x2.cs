
/*
 * Builds a fixed 5×4×6 nullable-float grid in its constructor and passes it to the inherited Data
 * member, with a source label stored in Comment. The layout is [slice, row, column]. In each
 * slice, cell [0,0] is the slice key, the rest of row 0 holds column headers and column 0 holds
 * row headers. The remaining cells are literal values. Every one of the 120 cells is assigned, so
 * the stored grid has no null entries.
 */
namespace Vrf.Core.DataTables
{
/// <summary>
/// Holds a single fixed table and declares no members other than its constructor.
/// </summary>
class CoolingPowerConsumptionU_100PEY1E5_8xS_50PU1E5x2 : TableBase
{
        public CoolingPowerConsumptionU_100PEY1E5_8xS_50PU1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Changing a dimension here means changing every index pattern below to match.
            float?[, ,] d = new float?[5, 4, 6];
            // Slice keys run 23, 25, 27, 29, 32. Each slice repeats the same column headers 25,
            // 30, 35, 40, 43.
            d[0, 0, 0] = 23;
            d[0, 0, 1] = 25;
            d[0, 0, 2] = 30;
            d[0, 0, 3] = 35;
            d[0, 0, 4] = 40;
            d[0, 0, 5] = 43;
            // Row headers 16, 19 and 22 repeat in every slice. For example, d[0,1,5] = 1.39 is the
            // value for slice 23, row 16, column 43.
            d[0, 1, 0] = 16;
            d[0, 1, 1] = 3.37f;
            d[0, 1, 2] = 3.63f;
            d[0, 1, 3] = 3.9f;
            d[0, 1, 4] = 3.7f;
            d[0, 1, 5] = 1.39f;
            d[0, 2, 0] = 19;
            d[0, 2, 1] = 3.52f;
            d[0, 2, 2] = 3.79f;
            d[0, 2, 3] = 4.06f;
            d[0, 2, 4] = 3.86f;
            d[0, 2, 5] = 1.45f;
            d[0, 3, 0] = 22;
            d[0, 3, 1] = 3.64f;
            d[0, 3, 2] = 3.92f;
            d[0, 3, 3] = 4.2f;
            d[0, 3, 4] = 3.99f;
            d[0, 3, 5] = 1.5f;
            // Each following slice keeps the same headers and changes only the body values.
            d[1, 0, 0] = 25;
            d[1, 0, 1] = 25;
            d[1, 0, 2] = 30;
            d[1, 0, 3] = 35;
            d[1, 0, 4] = 40;
            d[1, 0, 5] = 43;
            d[1, 1, 0] = 16;
            d[1, 1, 1] = 3.43f;
            d[1, 1, 2] = 3.7f;
            d[1, 1, 3] = 3.96f;
            d[1, 1, 4] = 3.76f;
            d[1, 1, 5] = 1.41f;
            d[1, 2, 0] = 19;
            d[1, 2, 1] = 3.58f;
            d[1, 2, 2] = 3.85f;
            d[1, 2, 3] = 4.13f;
            d[1, 2, 4] = 3.93f;
            d[1, 2, 5] = 1.47f;
            d[1, 3, 0] = 22;
            d[1, 3, 1] = 3.7f;
            d[1, 3, 2] = 3.99f;
            d[1, 3, 3] = 4.27f;
            d[1, 3, 4] = 4.06f;
            d[1, 3, 5] = 1.53f;
            d[2, 0, 0] = 27;
            d[2, 0, 1] = 25;
            d[2, 0, 2] = 30;
            d[2, 0, 3] = 35;
            d[2, 0, 4] = 40;
            d[2, 0, 5] = 43;
            d[2, 1, 0] = 16;
            d[2, 1, 1] = 3.49f;
            d[2, 1, 2] = 3.76f;
            d[2, 1, 3] = 4.03f;
            d[2, 1, 4] = 3.83f;
            d[2, 1, 5] = 1.44f;
            d[2, 2, 0] = 19;
            d[2, 2, 1] = 3.64f;
            d[2, 2, 2] = 3.92f;
            d[2, 2, 3] = 4.2f;
            d[2, 2, 4] = 3.99f;
            d[2, 2, 5] = 1.5f;
            d[2, 3, 0] = 22;
            d[2, 3, 1] = 3.76f;
            d[2, 3, 2] = 4.05f;
            d[2, 3, 3] = 4.35f;
            d[2, 3, 4] = 4.13f;
            d[2, 3, 5] = 1.55f;
            d[3, 0, 0] = 29;
            d[3, 0, 1] = 25;
            d[3, 0, 2] = 30;
            d[3, 0, 3] = 35;
            d[3, 0, 4] = 40;
            d[3, 0, 5] = 43;
            d[3, 1, 0] = 16;
            d[3, 1, 1] = 3.5f;
            d[3, 1, 2] = 3.77f;
            d[3, 1, 3] = 4.04f;
            d[3, 1, 4] = 3.84f;
            d[3, 1, 5] = 1.44f;
            d[3, 2, 0] = 19;
            d[3, 2, 1] = 3.65f;
            d[3, 2, 2] = 3.93f;
            d[3, 2, 3] = 4.21f;
            // An integer literal assigned to a float? cell is converted implicitly, so 4 is stored
            // as 4.0.
            d[3, 2, 4] = 4;
            d[3, 2, 5] = 1.5f;
            d[3, 3, 0] = 22;
            d[3, 3, 1] = 3.77f;
            d[3, 3, 2] = 4.06f;
            d[3, 3, 3] = 4.36f;
            d[3, 3, 4] = 4.14f;
            d[3, 3, 5] = 1.56f;
            // Final slice, key 32. Trace: d[4,2,2] = 3.94 is the value for row 19, column 30.
            d[4, 0, 0] = 32;
            d[4, 0, 1] = 25;
            d[4, 0, 2] = 30;
            d[4, 0, 3] = 35;
            d[4, 0, 4] = 40;
            d[4, 0, 5] = 43;
            d[4, 1, 0] = 16;
            d[4, 1, 1] = 3.5f;
            d[4, 1, 2] = 3.78f;
            d[4, 1, 3] = 4.05f;
            d[4, 1, 4] = 3.84f;
            d[4, 1, 5] = 1.44f;
            d[4, 2, 0] = 19;
            d[4, 2, 1] = 3.65f;
            d[4, 2, 2] = 3.94f;
            d[4, 2, 3] = 4.22f;
            d[4, 2, 4] = 4.01f;
            d[4, 2, 5] = 1.51f;
            d[4, 3, 0] = 22;
            d[4, 3, 1] = 3.78f;
            d[4, 3, 2] = 4.07f;
            d[4, 3, 3] = 4.37f;
            d[4, 3, 4] = 4.15f;
            d[4, 3, 5] = 1.56f;
            // Published last, once all 120 literals are in place.
            Data = d;
        }
}
}
