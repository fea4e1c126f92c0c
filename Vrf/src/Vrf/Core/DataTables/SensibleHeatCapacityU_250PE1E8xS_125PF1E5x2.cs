/*
 * Builds one fixed lookup grid inside a constructor and stores it, with a source note, in the
 * inherited Data and Comment members. The grid has five slices of four rows by six columns. In
 * each slice, row 0 and column 0 hold headings, and the remaining three rows by five columns hold
 * the values. Nothing here reads the grid back, so matching inputs to headings is left to code
 * outside this class.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_250PE1E8xS_125PF1E5x2: TableBase
    {
        /// <summary>
        /// All 120 cells (5 × 4 × 6) are written below, so no entry of this nullable array is still
        /// null when the constructor returns.
        /// </summary>
        public SensibleHeatCapacityU_250PE1E8xS_125PF1E5x2()
        {
            // Plain text naming the document the numbers came from; it holds no grid values.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Index order is [slice, row, column]. If a size here changes, the assignments below
            // must change with it, or an out-of-range index throws IndexOutOfRangeException during
            // construction.
            Data = new float?[5,4,6];

            // ##########################################
            Data[0, 0, 0]=23f;
            Data[0, 0, 1]=25f;
            Data[0, 0, 2]=30f;
            Data[0, 0, 3]=35f;
            Data[0, 0, 4]=40f;
            Data[0, 0, 5]=46f;
            // Column 0 of rows 1 to 3 holds the row headings 16, 19 and 22, also the same in every
            // slice. The five cells after each heading are that row's values under the column
            // headings.
            Data[0, 1, 0]=16f;
            Data[0, 1, 1]=9.5f;
            Data[0, 1, 2]=9.6f;
            Data[0, 1, 3]=9.3f;
            Data[0, 1, 4]=9f;
            Data[0, 1, 5]=7.6f;
            Data[0, 2, 0]=19f;
            Data[0, 2, 1]=7.2f;
            Data[0, 2, 2]=7.3f;
            Data[0, 2, 3]=7f;
            Data[0, 2, 4]=6.7f;
            Data[0, 2, 5]=5.3f;
            Data[0, 3, 0]=22f;
            Data[0, 3, 1]=5f;
            Data[0, 3, 2]=5f;
            Data[0, 3, 3]=4.8f;
            Data[0, 3, 4]=4.5f;
            Data[0, 3, 5]=3.2f;

            // ##########################################
            Data[1, 0, 0]=25f;
            Data[1, 0, 1]=25f;
            Data[1, 0, 2]=30f;
            Data[1, 0, 3]=35f;
            Data[1, 0, 4]=40f;
            Data[1, 0, 5]=46f;
            Data[1, 1, 0]=16f;
            Data[1, 1, 1]=11.4f;
            Data[1, 1, 2]=11.4f;
            Data[1, 1, 3]=11f;
            Data[1, 1, 4]=10.8f;
            Data[1, 1, 5]=8.6f;
            Data[1, 2, 0]=19f;
            Data[1, 2, 1]=9f;
            Data[1, 2, 2]=9f;
            Data[1, 2, 3]=8.6f;
            Data[1, 2, 4]=8.4f;
            Data[1, 2, 5]=7f;
            Data[1, 3, 0]=22f;
            Data[1, 3, 1]=6.7f;
            Data[1, 3, 2]=6.7f;
            Data[1, 3, 3]=6.4f;
            Data[1, 3, 4]=6.1f;
            Data[1, 3, 5]=4.8f;

            // ##########################################
            Data[2, 0, 0]=27f;
            Data[2, 0, 1]=25f;
            Data[2, 0, 2]=30f;
            Data[2, 0, 3]=35f;
            Data[2, 0, 4]=40f;
            Data[2, 0, 5]=46f;
            Data[2, 1, 0]=16f;
            Data[2, 1, 1]=13.2f;
            Data[2, 1, 2]=13.3f;
            Data[2, 1, 3]=12.8f;
            Data[2, 1, 4]=12.2f;
            Data[2, 1, 5]=8.9f;
            Data[2, 2, 0]=19f;
            Data[2, 2, 1]=10.8f;
            Data[2, 2, 2]=10.8f;
            Data[2, 2, 3]=10.5f;
            Data[2, 2, 4]=10.2f;
            Data[2, 2, 5]=8.7f;
            Data[2, 3, 0]=22f;
            Data[2, 3, 1]=8.5f;
            Data[2, 3, 2]=8.5f;
            Data[2, 3, 3]=8.2f;
            Data[2, 3, 4]=7.9f;
            Data[2, 3, 5]=6.4f;

            // ##########################################
            Data[3, 0, 0]=29f;
            Data[3, 0, 1]=25f;
            Data[3, 0, 2]=30f;
            Data[3, 0, 3]=35f;
            Data[3, 0, 4]=40f;
            Data[3, 0, 5]=46f;
            Data[3, 1, 0]=16f;
            Data[3, 1, 1]=13.8f;
            Data[3, 1, 2]=13.8f;
            Data[3, 1, 3]=13.3f;
            Data[3, 1, 4]=12.4f;
            Data[3, 1, 5]=9f;
            Data[3, 2, 0]=19f;
            Data[3, 2, 1]=12.5f;
            Data[3, 2, 2]=12.6f;
            Data[3, 2, 3]=12.2f;
            Data[3, 2, 4]=11.9f;
            Data[3, 2, 5]=9.7f;
            Data[3, 3, 0]=22f;
            Data[3, 3, 1]=10.2f;
            Data[3, 3, 2]=10.2f;
            Data[3, 3, 3]=9.9f;
            Data[3, 3, 4]=9.6f;
            Data[3, 3, 5]=8f;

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
            Data[4, 2, 1]=12.7f;
            Data[4, 2, 2]=12.8f;
            Data[4, 2, 3]=12.3f;
            Data[4, 2, 4]=12.1f;
            Data[4, 2, 5]=9.8f;
            Data[4, 3, 0]=22f;
            Data[4, 3, 1]=10.3f;
            Data[4, 3, 2]=10.4f;
            Data[4, 3, 3]=10f;
            Data[4, 3, 4]=9.8f;
            Data[4, 3, 5]=8.1f;            
        }
    }
}
