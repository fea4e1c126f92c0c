/*
 * Fills a [5, 4, 6] grid of sensible-heat values laid out like the neighbouring table and stores
 * it in the inherited Data property during construction. In each slab, row 0 holds the slab key
 * followed by the outdoor-temperature headers, and column 0 of rows 1 to 3 holds the row keys. The
 * remaining cells are the values. Every cell is written, so no entry is left null.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// 顯熱能力_U-60PE1/E5x+U-S(60,80)PF1/E5 【冷房】
    /// </summary>
    internal class SensibleHeatCapacityU_60PE1E5xS_60PF1E5 : TableBase
    {
        /// <summary>
        /// The values are written anew on each construction, so changing one cell here changes
        /// every instance built afterwards.
        /// </summary>
        public SensibleHeatCapacityU_60PE1E5xS_60PF1E5()
            : base()
        {
            // Serves only as a source label; the values below do not depend on it.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            //Temperature: dimension 1
            //HeatLoadRate_Percent: dimension 2
            //OutdoorTemp: dimension 3
            var data = new float?[5, 4, 6];

            //Temperature 0
            data[0, 0, 0] = 23.0f;
            // Outdoor headers 25, 30, 35, 40, 46 sit in columns 1 to 5 of row 0 and are the same
            // in every slab; the slab key occupies column 0.
            data[0, 0, 1] = 25.0f;
            data[0, 0, 2] = 30.0f;
            data[0, 0, 3] = 35.0f;
            data[0, 0, 4] = 40.0f;
            data[0, 0, 5] = 46.0f;

            // Row keys 16, 19, 22 occupy column 0 of rows 1 to 3 in all slabs; the five values
            // after each key line up with the five outdoor headers above them.
            data[0, 1, 0] = 16.0f;
            data[0, 1, 1] = 6.0f;
            data[0, 1, 2] = 5.8f;
            data[0, 1, 3] = 5.7f;
            data[0, 1, 4] = 5.7f;
            data[0, 1, 5] = 5.5f;

            data[0, 2, 0] = 19.0f;
            data[0, 2, 1] = 4.2f;
            data[0, 2, 2] = 4.1f;
            data[0, 2, 3] = 4.1f;
            data[0, 2, 4] = 4.0f;
            data[0, 2, 5] = 3.9f;

            data[0, 3, 0] = 22.0f;
            data[0, 3, 1] = 2.6f;
            data[0, 3, 2] = 2.6f;
            data[0, 3, 3] = 2.5f;
            data[0, 3, 4] = 2.4f;
            data[0, 3, 5] = 2.3f;

            //Temperature 1
            data[1, 0, 0] = 25.0f;
            // Slab keys ascend 23, 25, 27, 29, 32 across indices 0 to 4, so the first axis is
            // sorted like the other two.
            data[1, 0, 1] = 25.0f;
            data[1, 0, 2] = 30.0f;
            data[1, 0, 3] = 35.0f;
            data[1, 0, 4] = 40.0f;
            data[1, 0, 5] = 46.0f;

            data[1, 1, 0] = 16.0f;
            data[1, 1, 1] = 7.0f;
            data[1, 1, 2] = 6.8f;
            data[1, 1, 3] = 6.8f;
            data[1, 1, 4] = 6.6f;
            data[1, 1, 5] = 6.2f;

            data[1, 2, 0] = 19.0f;
            data[1, 2, 1] = 5.2f;
            data[1, 2, 2] = 5.2f;
            data[1, 2, 3] = 5.1f;
            data[1, 2, 4] = 4.9f;
            data[1, 2, 5] = 4.8f;

            data[1, 3, 0] = 22.0f;
            // Worked lookup: slab key 25 (index 1), row key 22 (index 3) and header 25 (column 1)
            // select data[1, 3, 1], which is 3.5.
            data[1, 3, 1] = 3.5f;
            data[1, 3, 2] = 3.6f;
            data[1, 3, 3] = 3.5f;
            data[1, 3, 4] = 3.3f;
            data[1, 3, 5] = 3.2f;

            //Temperature 2
            data[2, 0, 0] = 27.0f;
            data[2, 0, 1] = 25.0f;
            data[2, 0, 2] = 30.0f;
            data[2, 0, 3] = 35.0f;
            data[2, 0, 4] = 40.0f;
            data[2, 0, 5] = 46.0f;

            data[2, 1, 0] = 16.0f;
            data[2, 1, 1] = 7.2f;
            data[2, 1, 2] = 7.0f;
            data[2, 1, 3] = 6.8f;
            data[2, 1, 4] = 6.6f;
            data[2, 1, 5] = 6.2f;

            data[2, 2, 0] = 19.0f;
            data[2, 2, 1] = 6.1f;
            data[2, 2, 2] = 6.1f;
            data[2, 2, 3] = 6.0f;
            data[2, 2, 4] = 5.9f;
            data[2, 2, 5] = 5.8f;

            data[2, 3, 0] = 22.0f;
            data[2, 3, 1] = 4.5f;
            data[2, 3, 2] = 4.5f;
            data[2, 3, 3] = 4.4f;
            data[2, 3, 4] = 4.3f;
            data[2, 3, 5] = 4.2f;

            //Temperature 3
            data[3, 0, 0] = 29.0f;
            data[3, 0, 1] = 25.0f;
            data[3, 0, 2] = 30.0f;
            data[3, 0, 3] = 35.0f;
            data[3, 0, 4] = 40.0f;
            data[3, 0, 5] = 46.0f;

            data[3, 1, 0] = 16.0f;
            data[3, 1, 1] = 7.2f;
            data[3, 1, 2] = 7.0f;
            data[3, 1, 3] = 6.8f;
            data[3, 1, 4] = 6.6f;
            data[3, 1, 5] = 6.2f;

            // Values are not always monotonic along a row: here they go 7.0, 7.1, 7.0 across
            // headers 25, 30, 35 before falling to 6.5.
            data[3, 2, 0] = 19.0f;
            data[3, 2, 1] = 7.0f;
            data[3, 2, 2] = 7.1f;
            data[3, 2, 3] = 7.0f;
            data[3, 2, 4] = 6.8f;
            data[3, 2, 5] = 6.5f;

            data[3, 3, 0] = 22.0f;
            data[3, 3, 1] = 5.4f;
            data[3, 3, 2] = 5.4f;
            data[3, 3, 3] = 5.4f;
            data[3, 3, 4] = 5.2f;
            data[3, 3, 5] = 5.1f;

            //Temperature 4
            data[4, 0, 0] = 32.0f;
            data[4, 0, 1] = 25.0f;
            data[4, 0, 2] = 30.0f;
            data[4, 0, 3] = 35.0f;
            data[4, 0, 4] = 40.0f;
            data[4, 0, 5] = 46.0f;

            // From here the value rows repeat slab 3 exactly, so slab keys 29 and 32 return the
            // same numbers.
            data[4, 1, 0] = 16.0f;
            data[4, 1, 1] = 7.2f;
            data[4, 1, 2] = 7.0f;
            data[4, 1, 3] = 6.8f;
            data[4, 1, 4] = 6.6f;
            data[4, 1, 5] = 6.2f;

            data[4, 2, 0] = 19.0f;
            data[4, 2, 1] = 7.0f;
            data[4, 2, 2] = 7.1f;
            data[4, 2, 3] = 7.0f;
            data[4, 2, 4] = 6.8f;
            data[4, 2, 5] = 6.5f;

            data[4, 3, 0] = 22.0f;
            data[4, 3, 1] = 5.4f;
            data[4, 3, 2] = 5.4f;
            data[4, 3, 3] = 5.4f;
            data[4, 3, 4] = 5.2f;
            data[4, 3, 5] = 5.1f;

            // Assigning Data at the end publishes the fully populated array; any cell added later
            // must be written before this line.
            Data = data;
        }
    }
}
