/*
 * Builds one fixed data table as a TableBase subclass. The constructor fills a 5×4×6 grid of
 * nullable floats and stores it, with a source note, in members inherited from the base. The outer
 * index picks one of five slabs, whose top-left cells are 23, 25, 27, 29 and 32. In each slab, row
 * 0 carries 25, 30, 35, 40, 43 after that cell, and column 0 carries 16, 19, 22 below it, leaving
 * a 3×5 block of values.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_100PEY1E5_8xS_50PY1E5x2 : TableBase
    {
        public CoolingPowerConsumptionU_100PEY1E5_8xS_50PY1E5x2()
        {
            // The stored text names the document the values came from and plays no part in the
            // numbers.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The grid is indexed as d[slab, row, column], so d[0, 1, 1] is 3.44 and d[4, 3, 5] is
            // 1.59. Every slab must keep the same 4×6 shape, because a rectangular array will not
            // compile otherwise.
            float?[, ,] d = new float?[,,]
            {
                {
                    {23f, 25f, 30f, 35f, 40f, 43f},
                    {16f, 3.44f, 3.7f, 3.97f, 3.77f, 1.42f},
                    {19f, 3.59f, 3.86f, 4.14f, 3.93f, 1.48f},
                    {22f, 3.71f, 4f, 4.28f, 4.07f, 1.53f}
                },
                {
                    {25f, 25f, 30f, 35f, 40f, 43f},
                    {16f, 3.49f, 3.77f, 4.04f, 3.84f, 1.44f},
                    {19f, 3.65f, 3.93f, 4.21f, 4f, 1.5f},
                    {22f, 3.77f, 4.06f, 4.36f, 4.14f, 1.55f}
                },
                {
                    {27f, 25f, 30f, 35f, 40f, 43f},
                    {16f, 3.55f, 3.83f, 4.1f, 3.9f, 1.46f},
                    {19f, 3.71f, 3.99f, 4.28f, 4.07f, 1.53f},
                    {22f, 3.83f, 4.13f, 4.43f, 4.21f, 1.58f}
                },
                {
                    {29f, 25f, 30f, 35f, 40f, 43f},
                    {16f, 3.56f, 3.84f, 4.11f, 3.91f, 1.47f},
                    {19f, 3.72f, 4f, 4.29f, 4.08f, 1.53f},
                    {22f, 3.84f, 4.14f, 4.44f, 4.22f, 1.58f}
                },
                {
                    {32f, 25f, 30f, 35f, 40f, 43f},
                    {16f, 3.57f, 3.85f, 4.12f, 3.92f, 1.47f},
                    {19f, 3.72f, 4.01f, 4.3f, 4.09f, 1.54f},
                    {22f, 3.85f, 4.15f, 4.45f, 4.23f, 1.59f}
                }
            };
            // No cell is null here, even though the element type allows it.
            Data = d;
        }
    }
}
