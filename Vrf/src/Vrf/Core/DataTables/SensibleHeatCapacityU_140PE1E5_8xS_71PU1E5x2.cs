/*
 * Fills a 5×4×6 grid of nullable floats with the same layout and headers as the table above, then
 * stores it and a source label in the Data and Comment members inherited from TableBase. Each slab
 * i keeps its key in [i,0,0], the column header 25, 30, 35, 40, 46 in the rest of row 0, and the
 * row header 16, 19, 22 in column 0 of rows 1 to 3; only the fifteen body cells per slab differ
 * from the other table. For example, slab key 25, row header 16, column header 25 gives
 * data[1,1,1] = 13.1.
 */
namespace Vrf.Core.DataTables
    {
    /// <summary>
    /// No members are declared here; the constructor sets the two inherited members and does
    /// nothing else.
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_71PU1E5x2 : TableBase
        {
        public SensibleHeatCapacityU_140PE1E5_8xS_71PU1E5x2()
            {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Although the element type allows null, all 120 cells are assigned below, leaving no
            // null entry.
            float?[,,] data = new float?[5, 4, 6];
            // Slab 0 header row: its key, then the column header shared by all slabs.
            data[0, 0, 0] = 23.0f;
            data[0, 0, 1] = 25.0f;
            data[0, 0, 2] = 30.0f;
            data[0, 0, 3] = 35.0f;
            data[0, 0, 4] = 40.0f;
            data[0, 0, 5] = 46.0f;
            // Row 1 opens with row header 16; its five body cells follow in column-header order.
            data[0, 1, 0] = 16.0f;
            data[0, 1, 1] = 11.0f;
            data[0, 1, 2] = 11.0f;
            data[0, 1, 3] = 10.8f;
            data[0, 1, 4] = 10.5f;
            // Written as 9f, which is the same float value as 9.0f.
            data[0, 1, 5] = 9f;
            data[0, 2, 0] = 19.0f;
            data[0, 2, 1] = 8.3f;
            data[0, 2, 2] = 8.3f;
            data[0, 2, 3] = 8.1f;
            data[0, 2, 4] = 7.7f;
            data[0, 2, 5] = 6.2f;
            data[0, 3, 0] = 22.0f;
            data[0, 3, 1] = 5.6f;
            data[0, 3, 2] = 5.6f;
            data[0, 3, 3] = 5.4f;
            data[0, 3, 4] = 5.0f;
            data[0, 3, 5] = 3.7f;
            // Slab 1 changes only its key, 25, and body values; cell [i,1,1] across slabs runs
            // 11.0, 13.1, 15.1, 15.3, 15.5.
            data[1, 0, 0] = 25.0f;
            data[1, 0, 1] = 25.0f;
            data[1, 0, 2] = 30.0f;
            data[1, 0, 3] = 35.0f;
            data[1, 0, 4] = 40.0f;
            data[1, 0, 5] = 46.0f;
            data[1, 1, 0] = 16.0f;
            data[1, 1, 1] = 13.1f;
            data[1, 1, 2] = 13.2f;
            data[1, 1, 3] = 12.9f;
            data[1, 1, 4] = 12.7f;
            data[1, 1, 5] = 9.5f;
            data[1, 2, 0] = 19.0f;
            data[1, 2, 1] = 10.4f;
            data[1, 2, 2] = 10.4f;
            data[1, 2, 3] = 10.1f;
            data[1, 2, 4] = 9.7f;
            data[1, 2, 5] = 8.2f;
            data[1, 3, 0] = 22.0f;
            data[1, 3, 1] = 7.6f;
            data[1, 3, 2] = 7.7f;
            data[1, 3, 3] = 7.4f;
            data[1, 3, 4] = 7.0f;
            data[1, 3, 5] = 5.6f;
            // Slab 2, key 27.
            data[2, 0, 0] = 27.0f;
            data[2, 0, 1] = 25.0f;
            data[2, 0, 2] = 30.0f;
            data[2, 0, 3] = 35.0f;
            data[2, 0, 4] = 40.0f;
            data[2, 0, 5] = 46.0f;
            data[2, 1, 0] = 16.0f;
            data[2, 1, 1] = 15.1f;
            data[2, 1, 2] = 15.1f;
            data[2, 1, 3] = 14.5f;
            data[2, 1, 4] = 13.5f;
            data[2, 1, 5] = 9.9f;
            data[2, 2, 0] = 19.0f;
            data[2, 2, 1] = 12.5f;
            data[2, 2, 2] = 12.6f;
            data[2, 2, 3] = 12.2f;
            data[2, 2, 4] = 12.0f;
            data[2, 2, 5] = 10.3f;
            data[2, 3, 0] = 22.0f;
            data[2, 3, 1] = 9.8f;
            data[2, 3, 2] = 9.9f;
            data[2, 3, 3] = 9.5f;
            data[2, 3, 4] = 9.1f;
            data[2, 3, 5] = 7.4f;
            // Slab 3, key 29.
            data[3, 0, 0] = 29.0f;
            data[3, 0, 1] = 25.0f;
            data[3, 0, 2] = 30.0f;
            data[3, 0, 3] = 35.0f;
            data[3, 0, 4] = 40.0f;
            data[3, 0, 5] = 46.0f;
            data[3, 1, 0] = 16.0f;
            data[3, 1, 1] = 15.3f;
            data[3, 1, 2] = 15.3f;
            data[3, 1, 3] = 14.7f;
            data[3, 1, 4] = 13.7f;
            data[3, 1, 5] = 10.0f;
            // Body values need not fall from row to row in every column: [3,2,1] = 14.7 and
            // [3,1,1] = 15.3 are close, and in slab 4 [4,2,5] = 10.9 exceeds [4,1,5] = 10.2.
            data[3, 2, 0] = 19.0f;
            data[3, 2, 1] = 14.7f;
            data[3, 2, 2] = 14.7f;
            data[3, 2, 3] = 14.1f;
            data[3, 2, 4] = 13.9f;
            data[3, 2, 5] = 10.7f;
            data[3, 3, 0] = 22.0f;
            data[3, 3, 1] = 11.8f;
            data[3, 3, 2] = 11.9f;
            data[3, 3, 3] = 11.5f;
            data[3, 3, 4] = 11.2f;
            data[3, 3, 5] = 9.5f;
            // Slab 4, key 32, the last slab.
            data[4, 0, 0] = 32.0f;
            data[4, 0, 1] = 25.0f;
            data[4, 0, 2] = 30.0f;
            data[4, 0, 3] = 35.0f;
            data[4, 0, 4] = 40.0f;
            data[4, 0, 5] = 46.0f;
            data[4, 1, 0] = 16.0f;
            data[4, 1, 1] = 15.5f;
            data[4, 1, 2] = 15.5f;
            data[4, 1, 3] = 14.9f;
            data[4, 1, 4] = 13.9f;
            data[4, 1, 5] = 10.2f;
            data[4, 2, 0] = 19.0f;
            data[4, 2, 1] = 14.9f;
            data[4, 2, 2] = 14.8f;
            data[4, 2, 3] = 14.4f;
            data[4, 2, 4] = 14.1f;
            data[4, 2, 5] = 10.9f;
            data[4, 3, 0] = 22.0f;
            data[4, 3, 1] = 12.0f;
            data[4, 3, 2] = 12.1f;
            data[4, 3, 3] = 11.7f;
            data[4, 3, 4] = 11.4f;
            data[4, 3, 5] = 9.7f;
            // The grid is published to Data only after every cell is written.
            this.Data = data;
            }
        }
    }
