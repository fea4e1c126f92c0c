/*
 * Builds a fixed cooling power consumption table in the same 5 by 4 by 6 layout as its sibling and
 * stores it through the inherited Comment and Data members.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_50PE1E5xS_50PF1E5 : TableBase
    {
        public CoolingPowerConsumptionU_50PE1E5xS_50PF1E5()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // Row 0 of each slab starts with its own value (23, 25, 27, 29 or 32), then 25, 30,
            // 35, 40 and 46, and rows 1 to 3 start with 16, 19 and 22; only those leading cells
            // differ between slabs.
            float?[,,] vals = new float?[5, 4, 6] {
                { { 23.00f, 25, 30, 35, 40, 46 }, { 16, 1.61f, 1.74f, 1.92f, 2.13f, 1.40f }, { 19, 1.67f, 1.82f, 2f, 2.22f, 1.46f }, { 22, 1.74f, 1.89f, 2.08f, 2.31f, 1.52f } },
                { { 25, 25, 30, 35, 40, 46 }, { 16, 1.61f, 1.74f, 1.92f, 2.13f, 1.40f }, { 19, 1.67f, 1.82f, 2f, 2.22f, 1.46f }, { 22, 1.74f, 1.89f, 2.08f, 2.31f, 1.52f } },
                { { 27, 25, 30, 35, 40, 46 }, { 16, 1.61f, 1.74f, 1.92f, 2.13f, 1.40f }, { 19, 1.67f, 1.82f, 2f, 2.22f, 1.46f }, { 22, 1.74f, 1.89f, 2.08f, 2.31f, 1.52f } },
                { { 29, 25, 30, 35, 40, 46 }, { 16, 1.61f, 1.74f, 1.92f, 2.13f, 1.40f }, { 19, 1.67f, 1.82f, 2f, 2.22f, 1.46f }, { 22, 1.74f, 1.89f, 2.08f, 2.31f, 1.52f } },
                { { 32, 25, 30, 35, 40, 46 }, { 16, 1.61f, 1.74f, 1.92f, 2.13f, 1.40f }, { 19, 1.67f, 1.82f, 2f, 2.22f, 1.46f }, { 22, 1.74f, 1.89f, 2.08f, 2.31f, 1.52f } },
            };
            this.Data = vals;
        }
    }
}
