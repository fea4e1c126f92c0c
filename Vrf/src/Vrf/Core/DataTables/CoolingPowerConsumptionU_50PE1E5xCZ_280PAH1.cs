/*
 * Builds a fixed table of cooling power consumption figures and stores it in the inherited Comment
 * and Data members when the object is constructed.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_50PE1E5xCZ_280PAH1 : TableBase
    {
        public CoolingPowerConsumptionU_50PE1E5xCZ_280PAH1()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // Integer literals such as 25 convert implicitly to float?, and every cell is filled,
            // so no entry is null; the initializer must match the declared 5 by 4 by 6 shape or it
            // will not compile.
            float?[,,] vals = new float?[5, 4, 6] {
                { { 23.00f, 25, 30, 35, 40, 46 }, { 16, 1.85f, 2.01f, 2.22f, 2.46f, 1.62f }, { 19, 1.93f, 2.10f, 2.31f, 2.56f, 1.68f }, { 22, 2.01f, 2.18f, 2.40f, 2.67f, 1.75f } },
                { { 25, 25, 30, 35, 40, 46 }, { 16, 1.85f, 2.01f, 2.22f, 2.46f, 1.62f }, { 19, 1.93f, 2.10f, 2.31f, 2.56f, 1.68f }, { 22, 2.01f, 2.18f, 2.40f, 2.67f, 1.75f } },
                { { 27, 25, 30, 35, 40, 46 }, { 16, 1.85f, 2.01f, 2.22f, 2.46f, 1.62f }, { 19, 1.93f, 2.10f, 2.31f, 2.56f, 1.68f }, { 22, 2.01f, 2.18f, 2.40f, 2.67f, 1.75f } },
                { { 29, 25, 30, 35, 40, 46 }, { 16, 1.85f, 2.01f, 2.22f, 2.46f, 1.62f }, { 19, 1.93f, 2.10f, 2.31f, 2.56f, 1.68f }, { 22, 2.01f, 2.18f, 2.40f, 2.67f, 1.75f } },
                { { 32, 25, 30, 35, 40, 46 }, { 16, 1.85f, 2.01f, 2.22f, 2.46f, 1.62f }, { 19, 1.93f, 2.10f, 2.31f, 2.56f, 1.68f }, { 22, 2.01f, 2.18f, 2.40f, 2.67f, 1.75f } },
            };
            this.Data = vals;
        }
    }
}
