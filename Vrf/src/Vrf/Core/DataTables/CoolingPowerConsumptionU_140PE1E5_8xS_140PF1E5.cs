/*
 * Builds a fixed lookup table of nullable floats for the U_140PE1E5_8xS_140PF1E5 combination and
 * passes it to its TableBase base through the Data property, with a source label stored on
 * Comment. The constructor does all the work. It fills a 5×4×6 array slice by slice and assigns it
 * to Data once every cell is set. Each first-index slice is a small grid: row 0 holds the column
 * headers, column 0 holds the row headers, and the [slice,0,0] cell holds that slice's own key.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares nothing of its own beyond the constructor; everything it contributes lives in the
    /// Comment and Data members it gets from its base.
    /// </summary>
    internal class CoolingPowerConsumptionU_140PE1E5_8xS_140PF1E5 : TableBase
    {
        public CoolingPowerConsumptionU_140PE1E5_8xS_140PF1E5()
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";
            // Index order is [slice, row, column]: 5 slices, each with one header row plus three
            // data rows and one header column plus five data columns. All 120 cells are assigned
            // below, so no entry stays null.
            float?[,,] data = new float?[5, 4, 6];

            // Slice 0 opens with its key 23 at [0,0,0], then the five column headers 25, 30, 35,
            // 40 and 46, which every slice repeats in the same order.
            data[0, 0, 0] = 23.0f;
            data[0, 0, 1] = 25.0f;
            data[0, 0, 2] = 30.0f;
            data[0, 0, 3] = 35.0f;
            data[0, 0, 4] = 40.0f;
            data[0, 0, 5] = 46.0f;

            // Each data row starts with its row header (16, 19 or 22 in every slice), followed by
            // one value per column header; for example [0,1,4] pairs row 16 with column 40 and
            // holds 5.79.
            data[0, 1, 0] = 16.0f;
            data[0, 1, 1] = 4.87f;
            data[0, 1, 2] = 5.23f;
            data[0, 1, 3] = 5.56f;
            data[0, 1, 4] = 5.79f;
            // In every row of this table the value under column 46 is lower than the one under
            // column 40, so a row does not rise from end to end.
            data[0, 1, 5] = 4.73f;

            data[0, 2, 0] = 19.0f;
            data[0, 2, 1] = 5.08f;
            data[0, 2, 2] = 5.46f;
            data[0, 2, 3] = 5.8f;
            data[0, 2, 4] = 6.04f;
            data[0, 2, 5] = 4.93f;

            data[0, 3, 0] = 22.0f;
            data[0, 3, 1] = 5.25f;
            data[0, 3, 2] = 5.64f;
            data[0, 3, 3] = 6f;
            data[0, 3, 4] = 6.25f;
            data[0, 3, 5] = 5.1f;

            data[1, 0, 0] = 25.0f;
            data[1, 0, 1] = 25.0f;
            data[1, 0, 2] = 30.0f;
            data[1, 0, 3] = 35.0f;
            data[1, 0, 4] = 40.0f;
            data[1, 0, 5] = 46.0f;

            data[1, 1, 0] = 16.0f;
            data[1, 1, 1] = 4.95f;
            data[1, 1, 2] = 5.32f;
            data[1, 1, 3] = 5.66f;
            data[1, 1, 4] = 5.88f;
            data[1, 1, 5] = 4.81f;

            data[1, 2, 0] = 19.0f;
            data[1, 2, 1] = 5.16f;
            data[1, 2, 2] = 5.55f;
            data[1, 2, 3] = 5.9f;
            data[1, 2, 4] = 6.14f;
            data[1, 2, 5] = 5.02f;

            data[1, 3, 0] = 22.0f;
            data[1, 3, 1] = 5.34f;
            data[1, 3, 2] = 5.74f;
            data[1, 3, 3] = 6.11f;
            data[1, 3, 4] = 6.35f;
            data[1, 3, 5] = 5.19f;

            // Slices differ only in their key at [n,0,0], here 27, and in their data values; for
            // instance [2,1,3] is slice 27, row 16, column 35, giving 5.75.
            data[2, 0, 0] = 27.0f;
            data[2, 0, 1] = 25.0f;
            data[2, 0, 2] = 30.0f;
            data[2, 0, 3] = 35.0f;
            data[2, 0, 4] = 40.0f;
            data[2, 0, 5] = 46.0f;

            data[2, 1, 0] = 16.0f;
            data[2, 1, 1] = 5.03f;
            data[2, 1, 2] = 5.41f;
            data[2, 1, 3] = 5.75f;
            data[2, 1, 4] = 5.98f;
            data[2, 1, 5] = 4.89f;

            data[2, 2, 0] = 19.0f;
            data[2, 2, 1] = 5.25f;
            data[2, 2, 2] = 5.64f;
            data[2, 2, 3] = 6f;
            data[2, 2, 4] = 6.24f;
            data[2, 2, 5] = 5.1f;

            data[2, 3, 0] = 22.0f;
            data[2, 3, 1] = 5.43f;
            data[2, 3, 2] = 5.83f;
            data[2, 3, 3] = 6.21f;
            data[2, 3, 4] = 6.46f;
            data[2, 3, 5] = 5.28f;

            data[3, 0, 0] = 29.0f;
            data[3, 0, 1] = 25.0f;
            data[3, 0, 2] = 30.0f;
            data[3, 0, 3] = 35.0f;
            data[3, 0, 4] = 40.0f;
            data[3, 0, 5] = 46.0f;

            data[3, 1, 0] = 16.0f;
            data[3, 1, 1] = 5.05f;
            data[3, 1, 2] = 5.42f;
            data[3, 1, 3] = 5.77f;
            data[3, 1, 4] = 6f;
            data[3, 1, 5] = 4.9f;

            data[3, 2, 0] = 19.0f;
            data[3, 2, 1] = 5.26f;
            data[3, 2, 2] = 5.65f;
            data[3, 2, 3] = 6.01f;
            data[3, 2, 4] = 6.26f;
            data[3, 2, 5] = 5.11f;

            data[3, 3, 0] = 22.0f;
            data[3, 3, 1] = 5.44f;
            data[3, 3, 2] = 5.85f;
            data[3, 3, 3] = 6.22f;
            data[3, 3, 4] = 6.47f;
            data[3, 3, 5] = 5.29f;

            // The keys 23, 25, 27, 29 and 32 rise across the slices but are not evenly spaced, so
            // the step into this last slice is 3 rather than 2.
            data[4, 0, 0] = 32.0f;
            data[4, 0, 1] = 25.0f;
            data[4, 0, 2] = 30.0f;
            data[4, 0, 3] = 35.0f;
            data[4, 0, 4] = 40.0f;
            data[4, 0, 5] = 46.0f;

            data[4, 1, 0] = 16.0f;
            data[4, 1, 1] = 5.06f;
            data[4, 1, 2] = 5.43f;
            data[4, 1, 3] = 5.78f;
            data[4, 1, 4] = 6.01f;
            data[4, 1, 5] = 4.91f;

            data[4, 2, 0] = 19.0f;
            data[4, 2, 1] = 5.28f;
            data[4, 2, 2] = 5.67f;
            data[4, 2, 3] = 6.03f;
            data[4, 2, 4] = 6.27f;
            data[4, 2, 5] = 5.13f;

            data[4, 3, 0] = 22.0f;
            data[4, 3, 1] = 5.46f;
            data[4, 3, 2] = 5.86f;
            data[4, 3, 3] = 6.24f;
            data[4, 3, 4] = 6.49f;
            data[4, 3, 5] = 5.30f;

            // Assigned only after the final cell is written, so the base receives a complete
            // array.
            this.Data = data;
        }
    }
}
