/*
 * Builds a fixed lookup table as a subclass of TableBase: the constructor takes no input and fills
 * the inherited Comment and Data members, so the table is complete once constructed.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_140PEY1E8xS_140PT2E5 : TableBase
    {
        public SensibleHeatCapacityU_140PEY1E8xS_140PT2E5()
            : base()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The array is 5 blocks by 4 rows by 6 columns; in each block, row 0 holds a leading
            // value and then 25, 30, 35, 40, 43, and rows 1 to 3 start with 16, 19 or 22 and then
            // five entries, so val[0, 1, 1] is 9.6 and val[4, 0, 0] is 32.
            float?[, ,] val = new float?[5, 4, 6] {
                { { 23, 25, 30, 35, 40, 43} ,   { 16,  9.6f,  9.6f,  9.3f,  9, 7.5f} ,   {19,  7.5f,  7.5f,  7.2f, 6.9f, 5.4f} , { 22, 5.5f,  5.4f,  5.3f,  4.8f, 3.5f }},
                { { 25, 25, 30, 35, 40, 43} ,   { 16,11.3f, 11.3f, 11.0f, 10.7f, 9.1f} ,   {19, 9.2f,  9.1f,  8.8f,  8.5f, 7.0f} ,   { 22, 6.9f,  7.0f,  6.7f,  6.4f, 4.9f }},
                { { 27, 25, 30, 35, 40, 43} ,   { 16, 13.0f, 13.1f, 12.7f, 12.5f, 9.4f} ,   {19,10.9f, 10.8f, 10.4f, 10.2f, 8.6f} ,   { 22, 8.6f,  8.7f,  8.4f,  8.0f, 6.5f }},
                { { 29, 25, 30, 35, 40, 43} ,   { 16, 14.6f, 14.6f, 14.1f, 13.1f, 9.6f} ,   {19,12.3f, 12.4f, 12.0f, 11.8f, 10.1f} ,   { 22,10.2f, 10.3f, 10.0f,  9.5f, 7.9f }},
                { { 32, 25, 30, 35, 40, 43} ,   { 16, 14.8f, 14.8f, 14.3f, 13.2f, 9.7f} ,   {19,12.5f, 12.6f, 12.1f, 11.9f, 10.2f} ,   { 22,10.4f, 10.5f, 10.1f,  9.7f, 8.0f }},};
            Data = val;
        }
    }
}
