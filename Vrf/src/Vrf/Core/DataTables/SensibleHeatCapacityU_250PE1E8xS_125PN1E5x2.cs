/*
 * Builds a second fixed lookup grid with the same shape, slice keys and headings as
 * SensibleHeatCapacityU_250PE1E8xS_125PF1E5x2. It stores the grid in the inherited Data and
 * Comment members, with the same source text. Only some body cells differ, each by a small amount,
 * and several rows match exactly. Nothing here reads the grid, so matching inputs to headings
 * happens outside this class.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_250PE1E8xS_125PN1E5x2: TableBase
    {
        /// <summary>
        /// Every one of the 120 cells is assigned, so no entry of the nullable array is still null
        /// once construction ends.
        /// </summary>
        public SensibleHeatCapacityU_250PE1E8xS_125PN1E5x2()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The index order is [slice, row, column], as in the sibling table. A lookup written
            // for one table therefore addresses the same heading cells in the other.
            Data = new float?[5,4,6];

            // ##########################################
            Data[0, 0, 0]=23f;
            Data[0, 0, 1]=25f;
            Data[0, 0, 2]=30f;
            Data[0, 0, 3]=35f;
            Data[0, 0, 4]=40f;
            Data[0, 0, 5]=46f;
            Data[0, 1, 0]=16f;
            // This is the first cell that differs from the sibling table. Under row heading 16 and
            // column heading 25 it holds 9.7 here, against 9.5 there.
            Data[0, 1, 1]=9.7f;
            Data[0, 1, 2]=9.7f;
            Data[0, 1, 3]=9.4f;
            Data[0, 1, 4]=9.2f;
            Data[0, 1, 5]=7.7f;
            Data[0, 2, 0]=19f;
            Data[0, 2, 1]=7.4f;
            Data[0, 2, 2]=7.4f;
            Data[0, 2, 3]=7.1f;
            Data[0, 2, 4]=6.9f;
            Data[0, 2, 5]=5.5f;
            Data[0, 3, 0]=22f;
            Data[0, 3, 1]=5.1f;
            Data[0, 3, 2]=5.2f;
            Data[0, 3, 3]=4.9f;
            Data[0, 3, 4]=4.6f;
            Data[0, 3, 5]=3.3f;

            // ##########################################
            Data[1, 0, 0]=25f;
            Data[1, 0, 1]=25f;
            Data[1, 0, 2]=30f;
            Data[1, 0, 3]=35f;
            Data[1, 0, 4]=40f;
            Data[1, 0, 5]=46f;
            Data[1, 1, 0]=16f;
            Data[1, 1, 1]=11.5f;
            Data[1, 1, 2]=11.6f;
            Data[1, 1, 3]=11.2f;
            Data[1, 1, 4]=11f;
            Data[1, 1, 5]=8.6f;
            Data[1, 2, 0]=19f;
            Data[1, 2, 1]=9.1f;
            Data[1, 2, 2]=9.2f;
            Data[1, 2, 3]=8.9f;
            Data[1, 2, 4]=8.6f;
            Data[1, 2, 5]=7.1f;
            Data[1, 3, 0]=22f;
            Data[1, 3, 1]=6.8f;
            Data[1, 3, 2]=6.8f;
            Data[1, 3, 3]=6.6f;
            Data[1, 3, 4]=6.3f;
            Data[1, 3, 5]=5f;

            // ##########################################
            Data[2, 0, 0]=27f;
            Data[2, 0, 1]=25f;
            Data[2, 0, 2]=30f;
            Data[2, 0, 3]=35f;
            Data[2, 0, 4]=40f;
            Data[2, 0, 5]=46f;
            Data[2, 1, 0]=16f;
            Data[2, 1, 1]=13.4f;
            Data[2, 1, 2]=13.5f;
            Data[2, 1, 3]=13.1f;
            Data[2, 1, 4]=12.2f;
            Data[2, 1, 5]=8.9f;
            Data[2, 2, 0]=19f;
            Data[2, 2, 1]=11.1f;
            Data[2, 2, 2]=11f;
            // Worked lookup for key 27, row heading 19 and column heading 35: Data[2,2,3] = 10.6
            // here, 0.1 above the sibling's 10.5 at the same indices.
            Data[2, 2, 3]=10.6f;
            Data[2, 2, 4]=10.4f;
            Data[2, 2, 5]=8.8f;
            Data[2, 3, 0]=22f;
            Data[2, 3, 1]=8.7f;
            Data[2, 3, 2]=8.7f;
            Data[2, 3, 3]=8.4f;
            Data[2, 3, 4]=8.1f;
            Data[2, 3, 5]=6.6f;

            // ##########################################
            Data[3, 0, 0]=29f;
            Data[3, 0, 1]=25f;
            Data[3, 0, 2]=30f;
            Data[3, 0, 3]=35f;
            Data[3, 0, 4]=40f;
            Data[3, 0, 5]=46f;
            Data[3, 1, 0]=16f;
            // Slice 3 row 1 (13.8, 13.8, 13.3, 12.4, 9) and slice 4 row 1 equal the sibling's
            // values exactly, so both tables agree under row heading 16 at the two highest slice
            // keys.
            Data[3, 1, 1]=13.8f;
            Data[3, 1, 2]=13.8f;
            Data[3, 1, 3]=13.3f;
            Data[3, 1, 4]=12.4f;
            Data[3, 1, 5]=9f;
            Data[3, 2, 0]=19f;
            Data[3, 2, 1]=12.7f;
            Data[3, 2, 2]=12.7f;
            Data[3, 2, 3]=12.4f;
            Data[3, 2, 4]=12.1f;
            Data[3, 2, 5]=9.7f;
            Data[3, 3, 0]=22f;
            Data[3, 3, 1]=10.4f;
            Data[3, 3, 2]=10.4f;
            Data[3, 3, 3]=10.1f;
            Data[3, 3, 4]=9.7f;
            Data[3, 3, 5]=8.3f;

            // ##########################################
            Data[4, 0, 0]=32f;
            Data[4, 0, 1]=25f;
            Data[4, 0, 2]=30f;
            Data[4, 0, 3]=35f;
            Data[4, 0, 4]=40f;
            Data[4, 0, 5]=46f;
            Data[4, 1, 0]=16f;
            Data[4, 1, 1]=14f;
            Data[4, 1, 2]=14f;
            Data[4, 1, 3]=13.5f;
            Data[4, 1, 4]=12.6f;
            Data[4, 1, 5]=9.2f;
            Data[4, 2, 0]=19f;
            Data[4, 2, 1]=12.9f;
            Data[4, 2, 2]=12.9f;
            Data[4, 2, 3]=12.6f;
            Data[4, 2, 4]=12.3f;
            Data[4, 2, 5]=9.8f;
            Data[4, 3, 0]=22f;
            Data[4, 3, 1]=10.5f;
            Data[4, 3, 2]=10.5f;
            Data[4, 3, 3]=10.3f;
            Data[4, 3, 4]=9.9f;
            // The final cell [4,3,5] holds 8.3, against 8.1 in the sibling. With it, the whole 5 ×
            // 4 × 6 array is filled.
            Data[4, 3, 5]=8.3f;            
        }
    }
}
