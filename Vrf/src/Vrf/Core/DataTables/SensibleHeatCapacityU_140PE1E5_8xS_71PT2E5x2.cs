/*
 * Builds a fixed 5×4×6 grid of nullable floats and hands it, together with a source label, to the
 * Data and Comment members inherited from TableBase. Each of the five slabs (first index) has the
 * same shape: cell [i,0,0] is a per-slab key (23, 25, 27, 29, 32), the rest of row 0 is the column
 * header 25, 30, 35, 40, 46, column 0 of rows 1 to 3 is the row header 16, 19, 22, and the other
 * fifteen cells are body values. For example, the body value under slab key 27, row header 19 and
 * column header 35 is data[2,2,3] = 11.2.
 */
namespace Vrf.Core.DataTables
    {
    /// <summary>
    /// The class declares no members of its own; everything it holds comes from the constructor
    /// setting the two inherited members.
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_71PT2E5x2 : TableBase
        {
        public SensibleHeatCapacityU_140PE1E5_8xS_71PT2E5x2()
            {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The element type is nullable, but all 120 cells (5 × 4 × 6) are assigned below, so
            // this table holds no null.
            float?[,,] data = new float?[5, 4, 6];
            // Slab 0, row 0: the corner cell is this slab's key and the next five cells are the
            // column header, repeated unchanged in every slab.
            data[0, 0, 0] = 23.0f;
            data[0, 0, 1] = 25.0f;
            data[0, 0, 2] = 30.0f;
            data[0, 0, 3] = 35.0f;
            data[0, 0, 4] = 40.0f;
            data[0, 0, 5] = 46.0f;
            // Rows 1 to 3 each begin with their row header in column 0; the body cells that follow
            // line up with the column header, so 10.3 here belongs to column header 25.
            data[0, 1, 0] = 16.0f;
            data[0, 1, 1] = 10.3f;
            data[0, 1, 2] = 10.4f;
            data[0, 1, 3] = 10.1f;
            data[0, 1, 4] = 9.7f;
            data[0, 1, 5] = 8.2f;
            data[0, 2, 0] = 19.0f;
            data[0, 2, 1] = 8.1f;
            data[0, 2, 2] = 8.0f;
            data[0, 2, 3] = 7.7f;
            data[0, 2, 4] = 7.3f;
            data[0, 2, 5] = 5.8f;
            data[0, 3, 0] = 22.0f;
            data[0, 3, 1] = 5.7f;
            data[0, 3, 2] = 5.7f;
            data[0, 3, 3] = 5.4f;
            data[0, 3, 4] = 5.0f;
            data[0, 3, 5] = 3.7f;
            // Slab 1 repeats both headers and changes only its key and body; body values grow slab
            // by slab, e.g. cell [i,1,1] runs 10.3, 12.2, 14.2, 14.8, 15.0.
            data[1, 0, 0] = 25.0f;
            data[1, 0, 1] = 25.0f;
            data[1, 0, 2] = 30.0f;
            data[1, 0, 3] = 35.0f;
            data[1, 0, 4] = 40.0f;
            data[1, 0, 5] = 46.0f;
            data[1, 1, 0] = 16.0f;
            data[1, 1, 1] = 12.2f;
            data[1, 1, 2] = 12.2f;
            data[1, 1, 3] = 11.9f;
            data[1, 1, 4] = 11.6f;
            data[1, 1, 5] = 9.2f;
            data[1, 2, 0] = 19.0f;
            data[1, 2, 1] = 9.8f;
            data[1, 2, 2] = 9.8f;
            data[1, 2, 3] = 9.5f;
            data[1, 2, 4] = 9.1f;
            data[1, 2, 5] = 7.6f;
            data[1, 3, 0] = 22.0f;
            data[1, 3, 1] = 7.4f;
            data[1, 3, 2] = 7.5f;
            data[1, 3, 3] = 7.2f;
            data[1, 3, 4] = 6.8f;
            data[1, 3, 5] = 5.3f;
            // Slab 2, key 27.
            data[2, 0, 0] = 27.0f;
            data[2, 0, 1] = 25.0f;
            data[2, 0, 2] = 30.0f;
            data[2, 0, 3] = 35.0f;
            data[2, 0, 4] = 40.0f;
            data[2, 0, 5] = 46.0f;
            data[2, 1, 0] = 16.0f;
            data[2, 1, 1] = 14.2f;
            data[2, 1, 2] = 14.2f;
            data[2, 1, 3] = 13.8f;
            data[2, 1, 4] = 13.1f;
            data[2, 1, 5] = 9.5f;
            data[2, 2, 0] = 19.0f;
            data[2, 2, 1] = 11.7f;
            data[2, 2, 2] = 11.6f;
            data[2, 2, 3] = 11.2f;
            data[2, 2, 4] = 11.1f;
            data[2, 2, 5] = 9.3f;
            data[2, 3, 0] = 22.0f;
            data[2, 3, 1] = 9.2f;
            data[2, 3, 2] = 9.3f;
            data[2, 3, 3] = 8.9f;
            data[2, 3, 4] = 8.6f;
            data[2, 3, 5] = 7.0f;
            // Slab 3, key 29.
            data[3, 0, 0] = 29.0f;
            data[3, 0, 1] = 25.0f;
            data[3, 0, 2] = 30.0f;
            data[3, 0, 3] = 35.0f;
            data[3, 0, 4] = 40.0f;
            data[3, 0, 5] = 46.0f;
            data[3, 1, 0] = 16.0f;
            data[3, 1, 1] = 14.8f;
            data[3, 1, 2] = 14.8f;
            data[3, 1, 3] = 14.3f;
            data[3, 1, 4] = 13.3f;
            data[3, 1, 5] = 9.7f;
            data[3, 2, 0] = 19.0f;
            data[3, 2, 1] = 13.3f;
            data[3, 2, 2] = 13.4f;
            data[3, 2, 3] = 13.0f;
            data[3, 2, 4] = 12.8f;
            // Here [3,2,5] = 10.4 is larger than [3,1,5] = 9.7, so within one column a later row
            // does not always hold a smaller value.
            data[3, 2, 5] = 10.4f;
            data[3, 3, 0] = 22.0f;
            data[3, 3, 1] = 11.0f;
            data[3, 3, 2] = 11.0f;
            data[3, 3, 3] = 10.7f;
            data[3, 3, 4] = 10.3f;
            data[3, 3, 5] = 8.5f;
            // Slab 4 carries the largest key, 32, and closes the grid.
            data[4, 0, 0] = 32.0f;
            data[4, 0, 1] = 25.0f;
            data[4, 0, 2] = 30.0f;
            data[4, 0, 3] = 35.0f;
            data[4, 0, 4] = 40.0f;
            data[4, 0, 5] = 46.0f;
            data[4, 1, 0] = 16.0f;
            data[4, 1, 1] = 15.0f;
            data[4, 1, 2] = 15.0f;
            data[4, 1, 3] = 14.5f;
            data[4, 1, 4] = 13.4f;
            data[4, 1, 5] = 9.8f;
            data[4, 2, 0] = 19.0f;
            data[4, 2, 1] = 13.6f;
            data[4, 2, 2] = 13.7f;
            data[4, 2, 3] = 13.1f;
            data[4, 2, 4] = 12.9f;
            data[4, 2, 5] = 10.5f;
            data[4, 3, 0] = 22.0f;
            data[4, 3, 1] = 11.2f;
            data[4, 3, 2] = 11.2f;
            data[4, 3, 3] = 10.9f;
            data[4, 3, 4] = 10.4f;
            data[4, 3, 5] = 8.7f;
            // Data is assigned only once every cell is set, so it is never seen partly filled from
            // this constructor.
            this.Data = data;
            }
        }
    }
