/*
 * Builds one fixed 5×4×6 grid of nullable floats, passes it to the inherited Data property, and
 * records a source note in Comment. Every slice has the same shape. Row 0 holds a slice value in
 * cell 0, followed by 25, 30, 35, 40 and 46. Rows 1 to 3 hold 16, 19 and 22 in cell 0, each
 * followed by five body values. Only cell [s,0,0] differs between slices (23, 25, 27, 29, 32); the
 * body rows repeat unchanged in all five slices.
 */
using Vrf.Core;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Subclass of TableBase whose only member is the constructor, so all of its content is fixed
    /// at construction and nothing comes from input.
    /// </summary>
    internal class CoolingPowerConsumptionU_71PE1E5_8xCZ_280PAH1 : TableBase
    {
        public CoolingPowerConsumptionU_71PE1E5_8xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The dimensions are slice, row and column, giving 5 × 4 × 6 = 120 cells; every cell
            // is assigned below, so none keeps the null default of float?.
            float?[,,] data = new float?[5, 4, 6];
            data[0, 0, 0] = 23f;
            data[0, 0, 1] = 25f;
            data[0, 0, 2] = 30f;
            data[0, 0, 3] = 35f;
            data[0, 0, 4] = 40f;
            data[0, 0, 5] = 46f;

            // Each body row climbs to a peak in column 3 and then drops, for example 2.34, 2.50,
            // 2.69, then 2.67 and 2.28; going down rows 1 to 3, every column grows, for example
            // column 5 runs 2.28, 2.31, 2.34.
            data[0, 1, 0] = 16f;
            data[0, 1, 1] = 2.34f;
            data[0, 1, 2] = 2.50f;
            data[0, 1, 3] = 2.69f;
            data[0, 1, 4] = 2.67f;
            data[0, 1, 5] = 2.28f;

            data[0, 2, 0] = 19f;
            data[0, 2, 1] = 2.42f;
            data[0, 2, 2] = 2.59f;
            data[0, 2, 3] = 2.75f;
            data[0, 2, 4] = 2.70f;
            data[0, 2, 5] = 2.31f;


            data[0, 3, 0] = 22f;
            data[0, 3, 1] = 2.53f;
            data[0, 3, 2] = 2.68f;
            data[0, 3, 3] = 2.83f;
            data[0, 3, 4] = 2.72f;
            data[0, 3, 5] = 2.34f;



            // From here on, each slice repeats slice 0 except for cell [s,0,0], which steps
            // through 25, 27, 29 and then 32.
            data[1, 0, 0] = 25f;
            data[1, 0, 1] = 25f;
            data[1, 0, 2] = 30f;
            data[1, 0, 3] = 35f;
            data[1, 0, 4] = 40f;
            data[1, 0, 5] = 46f;

            data[1, 1, 0] = 16f;
            data[1, 1, 1] = 2.34f;
            data[1, 1, 2] = 2.50f;
            data[1, 1, 3] = 2.69f;
            data[1, 1, 4] = 2.67f;
            data[1, 1, 5] = 2.28f;

            data[1, 2, 0] = 19f;
            data[1, 2, 1] = 2.42f;
            data[1, 2, 2] = 2.59f;
            data[1, 2, 3] = 2.75f;
            data[1, 2, 4] = 2.70f;
            data[1, 2, 5] = 2.31f;

            data[1, 3, 0] = 22f;
            data[1, 3, 1] = 2.53f;
            data[1, 3, 2] = 2.68f;
            data[1, 3, 3] = 2.83f;
            data[1, 3, 4] = 2.72f;
            data[1, 3, 5] = 2.34f;


            data[2, 0, 0] = 27f;
            data[2, 0, 1] = 25f;
            data[2, 0, 2] = 30f;
            data[2, 0, 3] = 35f;
            data[2, 0, 4] = 40f;
            data[2, 0, 5] = 46f;

            data[2, 1, 0] = 16f;
            data[2, 1, 1] = 2.34f;
            data[2, 1, 2] = 2.50f;
            data[2, 1, 3] = 2.69f;
            data[2, 1, 4] = 2.67f;
            data[2, 1, 5] = 2.28f;

            data[2, 2, 0] = 19f;
            data[2, 2, 1] = 2.42f;
            data[2, 2, 2] = 2.59f;
            data[2, 2, 3] = 2.75f;
            data[2, 2, 4] = 2.70f;
            data[2, 2, 5] = 2.31f;

            data[2, 3, 0] = 22f;
            data[2, 3, 1] = 2.53f;
            data[2, 3, 2] = 2.68f;
            data[2, 3, 3] = 2.83f;
            data[2, 3, 4] = 2.72f;
            data[2, 3, 5] = 2.34f;



            data[3, 0, 0] = 29f;
            data[3, 0, 1] = 25f;
            data[3, 0, 2] = 30f;
            data[3, 0, 3] = 35f;
            data[3, 0, 4] = 40f;
            data[3, 0, 5] = 46f;

            data[3, 1, 0] = 16f;
            data[3, 1, 1] = 2.34f;
            data[3, 1, 2] = 2.50f;
            data[3, 1, 3] = 2.69f;
            data[3, 1, 4] = 2.67f;
            data[3, 1, 5] = 2.28f;

            data[3, 2, 0] = 19f;
            data[3, 2, 1] = 2.42f;
            data[3, 2, 2] = 2.59f;
            data[3, 2, 3] = 2.75f;
            data[3, 2, 4] = 2.70f;
            data[3, 2, 5] = 2.31f;

            data[3, 3, 0] = 22f;
            data[3, 3, 1] = 2.53f;
            data[3, 3, 2] = 2.68f;
            data[3, 3, 3] = 2.83f;
            data[3, 3, 4] = 2.72f;
            data[3, 3, 5] = 2.34f;

            
            // This is the last slice; its first cell, 32, breaks the step of 2 seen in 23, 25, 27,
            // 29.
            data[4, 0, 0] = 32f;
            data[4, 0, 1] = 25f;
            data[4, 0, 2] = 30f;
            data[4, 0, 3] = 35f;
            data[4, 0, 4] = 40f;
            data[4, 0, 5] = 46f;

            data[4, 1, 0] = 16f;
            data[4, 1, 1] = 2.34f;
            data[4, 1, 2] = 2.50f;
            data[4, 1, 3] = 2.69f;
            data[4, 1, 4] = 2.67f;
            data[4, 1, 5] = 2.28f;


            data[4, 2, 0] = 19f;
            data[4, 2, 1] = 2.42f;
            data[4, 2, 2] = 2.59f;
            data[4, 2, 3] = 2.75f;
            data[4, 2, 4] = 2.70f;
            data[4, 2, 5] = 2.31f;


            data[4, 3, 0] = 22f;
            data[4, 3, 1] = 2.53f;
            data[4, 3, 2] = 2.68f;
            data[4, 3, 3] = 2.83f;
            data[4, 3, 4] = 2.72f;
            data[4, 3, 5] = 2.34f;

            // The array is assigned only after all 120 cells are filled, so this constructor never
            // hands Data a partly built grid.
            Data = data;
        }
    }
}
