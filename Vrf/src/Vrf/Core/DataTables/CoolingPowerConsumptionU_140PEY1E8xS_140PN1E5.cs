/*
 * Holds one fixed three-dimensional table of nullable floats for TableBase, built entirely in the
 * constructor. Each of the five blocks is a 4 by 6 grid: the first row and first column hold
 * heading values, and the other cells hold the table's values.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_140PEY1E8xS_140PN1E5 : TableBase
    {
        public CoolingPowerConsumptionU_140PEY1E8xS_140PN1E5()
        {
            // Keeps the source reference string in the inherited Comment property.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexed [block, row, column]: [b,0,0] is the block key (23 to 32), [b,0,1..5] are
            // column headings 25 to 43, and [b,1..3,0] are row headings 16, 19 and 22. For
            // example, data[0,1,2] is 5.23: block 23, row 16, column 30. No cell is null.
            float?[,,] data = { { { (float?)23.0, (float?)25.0, (float?)30.0, (float?)35.0, (float?)40.0, (float?)43.0 }, { (float?)16.0, (float?)4.87, (float?)5.23, (float?)5.56, (float?)5.79, (float?)4.73 }, { (float?)19.0, (float?)5.08, (float?)5.46, (float?)5.8, (float?)6.04, (float?)4.93 }, { (float?)22.0, (float?)5.25, (float?)5.64, (float?)6.0, (float?)6.25, (float?)5.1 } }, { { (float?)25.0, (float?)25.0, (float?)30.0, (float?)35.0, (float?)40.0, (float?)43.0 }, { (float?)16.0, (float?)4.95, (float?)5.32, (float?)5.66, (float?)5.88, (float?)4.81 }, { (float?)19.0, (float?)5.16, (float?)5.55, (float?)5.9, (float?)6.14, (float?)5.02 }, { (float?)22.0, (float?)5.34, (float?)5.74, (float?)6.11, (float?)6.35, (float?)5.19 } }, { { (float?)27.0, (float?)25.0, (float?)30.0, (float?)35.0, (float?)40.0, (float?)43.0 }, { (float?)16.0, (float?)5.03, (float?)5.41, (float?)5.75, (float?)5.98, (float?)4.89 }, { (float?)19.0, (float?)5.25, (float?)5.64, (float?)6.0, (float?)6.24, (float?)5.1 }, { (float?)22.0, (float?)5.43, (float?)5.83, (float?)6.21, (float?)6.46, (float?)5.28 } }, { { (float?)29.0, (float?)25.0, (float?)30.0, (float?)35.0, (float?)40.0, (float?)43.0 }, { (float?)16.0, (float?)5.05, (float?)5.42, (float?)5.77, (float?)6.0, (float?)4.9 }, { (float?)19.0, (float?)5.26, (float?)5.65, (float?)6.01, (float?)6.26, (float?)5.11 }, { (float?)22.0, (float?)5.44, (float?)5.85, (float?)6.22, (float?)6.47, (float?)5.29 } }, { { (float?)32.0, (float?)25.0, (float?)30.0, (float?)35.0, (float?)40.0, (float?)43.0 }, { (float?)16.0, (float?)5.06, (float?)5.43, (float?)5.78, (float?)6.01, (float?)4.91 }, { (float?)19.0, (float?)5.28, (float?)5.67, (float?)6.03, (float?)6.27, (float?)5.13 }, { (float?)22.0, (float?)5.46, (float?)5.86, (float?)6.24, (float?)6.49, (float?)5.3 } } };
            // Publishes the finished array through the inherited Data property.
            Data = data;
        }
    }
}
