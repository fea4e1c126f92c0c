/*
 * Builds a five-block grid of nullable floats and stores it in TableBase's Data, with a Comment
 * naming the source document. It uses the same layout and the same block, row and column keys as
 * SensibleHeatCapacityU_140PE1E5_8xS_50PU1E5x3. Cell [b,0,0] is a block key, [b,0,1..5] are column
 * keys, [b,1..3,0] are row keys, and the remaining cells are values. Only the interior values
 * differ from that table, and several rows match it exactly.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members; its content lives entirely in what the constructor writes to the inherited
    /// Comment and Data.
    /// </summary>
    internal class SensibleHeatCapacityU_140PE1E5_8xS_50PY1E5x3 : TableBase
    {
        public SensibleHeatCapacityU_140PE1E5_8xS_50PY1E5x3()
        {
            // This is the same descriptive text that the sibling table sets.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Every one of the 5 × 4 × 6 = 120 cells is assigned below, so none is left null.
            // Growing any dimension requires changing these bounds first.
            float?[,,] vals = new float?[5, 4, 6];

            // Block 0 has key 23 and column keys 25 to 46. The column keys are written again in
            // each block and must stay identical across all five blocks.
            vals[0, 0, 0] = 23f;
            vals[0, 0, 1] = 25f;
            vals[0, 0, 2] = 30f;
            vals[0, 0, 3] = 35f;
            vals[0, 0, 4] = 40f;
            vals[0, 0, 5] = 46f;
            // Column 0 of rows 1 to 3 holds the row keys 16, 19 and 22, and the note after each
            // one gives the range it stands for.
            vals[0, 1, 0] = 16f;  // 5 to 14
            vals[0, 1, 1] = 10.4f;
            vals[0, 1, 2] = 10.5f;
            vals[0, 1, 3] = 10.3f;
            vals[0, 1, 4] = 9.8f;
            vals[0, 1, 5] = 8.3f;
            vals[0, 2, 0] = 19f;  // 2 to 5
            vals[0, 2, 1] = 8.0f;
            vals[0, 2, 2] = 8.1f;
            vals[0, 2, 3] = 7.8f;
            vals[0, 2, 4] = 7.4f;
            vals[0, 2, 5] = 5.9f;
            // The five values in this row are identical to the same row of the sibling table. Each
            // table keeps its own copy, so an edit to one does not carry over to the other.
            vals[0, 3, 0] = 22f;  // –6 to 2
            vals[0, 3, 1] = 5.6f;
            vals[0, 3, 2] = 5.6f;
            vals[0, 3, 3] = 5.4f;
            vals[0, 3, 4] = 5.0f;
            vals[0, 3, 5] = 3.7f;

            vals[1, 0, 0] = 25f;
            vals[1, 0, 1] = 25f;
            vals[1, 0, 2] = 30f;
            vals[1, 0, 3] = 35f;
            vals[1, 0, 4] = 40f;
            vals[1, 0, 5] = 46f;
            vals[1, 1, 0] = 16f;  // 5 to 14
            vals[1, 1, 1] = 12.4f;
            vals[1, 1, 2] = 12.4f;
            vals[1, 1, 3] = 12f;
            vals[1, 1, 4] = 11.8f;
            vals[1, 1, 5] = 9.5f;
            vals[1, 2, 0] = 19f;  // 2 to 5
            vals[1, 2, 1] = 9.8f;
            vals[1, 2, 2] = 9.9f;
            vals[1, 2, 3] = 9.5f;
            vals[1, 2, 4] = 9.2f;
            vals[1, 2, 5] = 7.6f;
            vals[1, 3, 0] = 22f;  // –6 to 2
            vals[1, 3, 1] = 7.4f;
            vals[1, 3, 2] = 7.5f;
            vals[1, 3, 3] = 7.1f;
            vals[1, 3, 4] = 6.8f;
            vals[1, 3, 5] = 5.3f;

            vals[2, 0, 0] = 27f;
            vals[2, 0, 1] = 25f;
            vals[2, 0, 2] = 30f;
            vals[2, 0, 3] = 35f;
            vals[2, 0, 4] = 40f;
            vals[2, 0, 5] = 46f;
            vals[2, 1, 0] = 16f;  // 5 to 14
            vals[2, 1, 1] = 14.3f;
            vals[2, 1, 2] = 14.4f;
            // Example: 14.0 at [2,1,3] pairs block key 27, row key 16 and column key 35; the same
            // cell in the sibling table holds 14.5.
            vals[2, 1, 3] = 14.0f;
            vals[2, 1, 4] = 13.5f;
            vals[2, 1, 5] = 9.9f;
            vals[2, 2, 0] = 19f;  // 2 to 5
            vals[2, 2, 1] = 11.8f;
            vals[2, 2, 2] = 11.8f;
            vals[2, 2, 3] = 11.4f;
            vals[2, 2, 4] = 11.2f;
            vals[2, 2, 5] = 9.4f;
            vals[2, 3, 0] = 22f;  // –6 to 2
            vals[2, 3, 1] = 9.3f;
            vals[2, 3, 2] = 9.4f;
            vals[2, 3, 3] = 9.0f;
            vals[2, 3, 4] = 8.7f;
            vals[2, 3, 5] = 7.0f;

            vals[3, 0, 0] = 29f;
            vals[3, 0, 1] = 25f;
            vals[3, 0, 2] = 30f;
            vals[3, 0, 3] = 35f;
            vals[3, 0, 4] = 40f;
            vals[3, 0, 5] = 46f;
            // The rows keyed 16 in blocks 3 and 4 hold exactly the sibling table's values; the
            // other rows in these blocks differ.
            vals[3, 1, 0] = 16f;  // 5 to 14
            vals[3, 1, 1] = 15.3f;
            vals[3, 1, 2] = 15.3f;
            vals[3, 1, 3] = 14.7f;
            vals[3, 1, 4] = 13.7f;
            vals[3, 1, 5] = 10f;
            vals[3, 2, 0] = 19f;  // 2 to 5
            vals[3, 2, 1] = 13.6f;
            vals[3, 2, 2] = 13.6f;
            vals[3, 2, 3] = 13.2f;
            vals[3, 2, 4] = 13.0f;
            vals[3, 2, 5] = 10.7f;
            vals[3, 3, 0] = 22f;  // –6 to 2
            vals[3, 3, 1] = 11.1f;
            vals[3, 3, 2] = 11.2f;
            vals[3, 3, 3] = 10.8f;
            vals[3, 3, 4] = 10.5f;
            vals[3, 3, 5] = 8.7f;

            // Block key 32 is the largest and closes the ascending sequence 23, 25, 27, 29, 32.
            vals[4, 0, 0] = 32f;
            vals[4, 0, 1] = 25f;
            vals[4, 0, 2] = 30f;
            vals[4, 0, 3] = 35f;
            vals[4, 0, 4] = 40f;
            vals[4, 0, 5] = 46f;
            vals[4, 1, 0] = 16f;  // 5 to 14
            vals[4, 1, 1] = 15.5f;
            vals[4, 1, 2] = 15.5f;
            vals[4, 1, 3] = 14.9f;
            vals[4, 1, 4] = 13.9f;
            vals[4, 1, 5] = 10.2f;
            vals[4, 2, 0] = 19f;  // 2 to 5
            vals[4, 2, 1] = 13.8f;
            vals[4, 2, 2] = 13.8f;
            vals[4, 2, 3] = 13.5f;
            vals[4, 2, 4] = 13.2f;
            vals[4, 2, 5] = 10.9f;
            vals[4, 3, 0] = 22f;  // –6 to 2
            vals[4, 3, 1] = 11.3f;
            vals[4, 3, 2] = 11.4f;
            vals[4, 3, 3] = 11.0f;
            vals[4, 3, 4] = 10.7f;
            vals[4, 3, 5] = 8.9f;

            // Data receives the array only once it is fully populated.
            Data = vals;
        }
    }
}
