/*
 * Holds a fixed three-dimensional float table that the constructor builds once, stacking eleven
 * 14-by-8 grids. In every grid the top row begins with an entry that steps from 30 to 130 by 10,
 * followed by 16 through 22. The left column lists -10, -5, 0 and so on up to 40, then 43 and 46.
 * The class only supplies values: it does no lookup, interpolation or range checking of its own.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// This table is larger than the five-slice tables next to it. On Data, GetLength(0) is 11,
    /// GetLength(1) is 14 and GetLength(2) is 8, so any code that walks it must not assume the
    /// 5-by-4-by-6 shape of those tables. Down the slices, the first body cell climbs 2.9, 3.9,
    /// 4.8, 5.8, 6.8, 7.7, 8.7, 9.7, 10.9, 12.2, 13, which is not a constant step.
    /// </summary>
    class OUCoolingCapacity4HPMini : TableBase
    {
        /// <summary>
        /// In the slices headed 30 through 70, all thirteen body rows are identical, so the
        /// left-column entry makes no difference there. From the slice headed 80 onward, the bottom
        /// rows break away. For example, in the 80 slice the row headed 46 ends 10.3, 10.2, 10.2
        /// where the rows above end 10.3, 11, 11.6. In the 90 slice the row headed 43 ends 12.2,
        /// 12.5 instead of 12.3, 13.1.
        /// </summary>
        public OUCoolingCapacity4HPMini()
        {
            // The inherited Comment field only names the document the grid was copied from. It is
            // assigned independently of Data and changes no value.
            Comment = "TD831155-02_MiniECOi_LE1_captable.pdf";
            // In the later slices, the values taper off toward the bottom rows. In the 100 slice
            // the last column reads 14.5 down to the row headed 35, then 13.7 at 40, 12.9 at 43
            // and 10.2 at 46. From the 110 slice on, the row headed 46 is 10.2 in every column.
            // Some rows also hold flat runs, such as 12.7 across three columns in the 120 slice
            // and 13 across four columns in the 130 slice. Because a float[,,] must be
            // rectangular, every row needs exactly eight entries.
            Data = new float[,,]
            {
                {
                    { 30f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { -5f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 0f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 5f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 10f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 15f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 20f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 25f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 30f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 35f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 40f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 43f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f },
                    { 46f, 2.9f, 3.1f, 3.4f, 3.6f, 3.9f, 4.1f, 4.4f }
                },
                {
                    { 40f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { -5f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 0f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 5f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 10f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 15f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 20f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 25f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 30f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 35f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 40f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 43f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f },
                    { 46f, 3.9f, 4.2f, 4.5f, 4.8f, 5.2f, 5.5f, 5.8f }
                },
                {
                    { 50f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { -5f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 0f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 5f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 10f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 15f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 20f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 25f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 30f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 35f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 40f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 43f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f },
                    { 46f, 4.8f, 5.2f, 5.6f, 6.1f, 6.5f, 6.9f, 7.3f }
                },
                {
                    { 60f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { -5f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 0f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 5f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 10f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 15f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 20f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 25f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 30f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 35f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 40f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 43f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f },
                    { 46f, 5.8f, 6.3f, 6.8f, 7.3f, 7.7f, 8.2f, 8.7f }
                },
                {
                    { 70f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { -5f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 0f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 5f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 10f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 15f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 20f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 25f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 30f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 35f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 40f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 43f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f },
                    { 46f, 6.8f, 7.3f, 7.9f, 8.5f, 9f, 9.6f, 10.2f }
                },
                {
                    { 80f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { -5f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 0f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 5f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 10f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 15f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 20f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 25f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 30f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 35f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 40f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 43f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 11f, 11.6f },
                    { 46f, 7.7f, 8.4f, 9f, 9.7f, 10.3f, 10.2f, 10.2f }
                },
                {
                    { 90f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { -5f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 0f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 5f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 10f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 15f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 20f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 25f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 30f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 35f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 40f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.3f, 13.1f },
                    { 43f, 8.7f, 9.4f, 10.2f, 10.9f, 11.6f, 12.2f, 12.5f },
                    { 46f, 8.7f, 9.4f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f }
                },
                {
                    { 100f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { -5f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 0f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 5f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 10f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 15f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 20f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 25f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 30f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 35f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.7f, 14.5f },
                    { 40f, 9.7f, 10.5f, 11.3f, 12.1f, 12.9f, 13.3f, 13.7f },
                    { 43f, 9.7f, 10.5f, 11.3f, 11.8f, 12.2f, 12.5f, 12.9f },
                    { 46f, 9.7f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f }
                },
                {
                    { 110f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { -5f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 0f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 5f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 10f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 15f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 20f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 25f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 30f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 35f, 10.9f, 11.8f, 12.4f, 12.4f, 13.2f, 14.1f, 14.9f },
                    { 40f, 10.9f, 11.8f, 12.4f, 12.4f, 13.1f, 13.4f, 13.7f },
                    { 43f, 10.9f, 11.8f, 11.9f, 11.9f, 12.3f, 12.6f, 13f },
                    { 46f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f }
                },
                {
                    { 120f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { -5f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 0f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 5f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 10f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 15f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 20f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 25f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 30f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 35f, 12.2f, 12.7f, 12.7f, 12.7f, 13.6f, 14.4f, 15.2f },
                    { 40f, 12.2f, 12.7f, 12.7f, 12.7f, 13.1f, 13.5f, 13.8f },
                    { 43f, 12f, 12f, 12f, 12f, 12.4f, 12.7f, 13f },
                    { 46f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f }
                },
                {
                    { 130f, 16f, 17f, 18f, 19f, 20f, 21f, 22f },
                    { -10f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { -5f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { 0f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { 5f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { 10f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { 15f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { 20f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { 25f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { 30f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.6f },
                    { 35f, 13f, 13f, 13f, 13f, 13.9f, 14.7f, 15.3f },
                    { 40f, 12.9f, 12.9f, 12.9f, 12.9f, 13.2f, 13.6f, 13.9f },
                    { 43f, 12.1f, 12.1f, 12.1f, 12.1f, 12.4f, 12.8f, 13.1f },
                    { 46f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f, 10.2f }
                }
            };
        }
    }
}
