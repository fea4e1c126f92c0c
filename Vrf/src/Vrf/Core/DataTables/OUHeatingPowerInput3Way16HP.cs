/*
 * Builds one fixed three-level table of nullable single-precision numbers and passes it, with a
 * short text note, to the Comment and Data members, which are not declared here and so come from
 * TableBase or its bases. The table has nine blocks whose first header cells run from 50 to 130 in
 * steps of 10. Inside a block, the first row lists seven column keys, and every later row opens
 * with its row key and then gives seven values. Nothing is computed: the constructor fills a
 * literal array and assigns it, so every instance holds the same numbers. Searching the keys or
 * blending between them is not done in this class.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields, properties or methods of its own, only a constructor, so the class is
    /// defined entirely by the array it stores. It is internal, so only code in the same assembly
    /// can create it. To change the table, edit the literal below, and keep the block, row and
    /// column layout described at the array so each number stays at the index it had.
    /// </summary>
    internal class OUHeatingPowerInput3Way16HP : TableBase
    {
        /// <summary>
        /// Takes no input and has no branches, so every call yields the same contents, and a new
        /// array is built on each call. Decimal literals such as 6.24 are double in C#, and double
        /// has no implicit conversion to float?, so each one needs the (float?) cast or an f suffix
        /// as on -2.5f and 7.50f. Whole numbers like 50 and -20 convert implicitly. The cast rounds
        /// each value to single precision, so a stored 6.24 is the nearest float, not exactly 6.24.
        /// </summary>
        public OUHeatingPowerInput3Way16HP()
        {
            // Stores a text note naming the spreadsheet the numbers came from. It is plain text
            // and is not parsed here. The range in that name, 50 to 130, matches the first cells
            // of the nine block headers below, which gives a quick check when the data is replaced
            // from another sheet.
            Comment = "FROM FILE ECO-i3WAY5ser_Capacity Table_Capacity Ratio 50-130_100309.xls";

            // Indexed as [block, row, column] with shape 9 by 13 by 8. Cell [b,0,0] is the block
            // key, and [b,0,1..7] are the column keys 15, 17, 19, 20, 21, 23 and 25. Cell [b,r,0]
            // is the row key, and [b,r,c] with r and c from 1 is a value. For example, list[5,6,1]
            // is block 100, row key 0, column key 15, giving 16.52. A rectangular initializer must
            // give every block 13 rows of 8 cells, or the code does not compile. Row keys step
            // unevenly (-20, -15, -10, -5, -2.5, 0, 2, 5, 6, 7.5, 10, 15), so a row's index cannot
            // be derived from its key by a fixed step.
            float?[, ,] list =
            {
                {
                    {50, 15, 17, 19, 20, 21, 23, 25},
                    {-20, (float?)6.24, (float?)6.18, (float?)6.11, (float?)6.07, (float?)6.04, (float?)5.97, (float?)5.9},
                    {-15, (float?)6.67, (float?)6.60, (float?)6.53, (float?)6.49, (float?)6.46, (float?)6.39, (float?)6.32},
                    {-10, (float?)7.09, (float?)7.02, (float?)6.95, (float?)6.91, (float?)6.88, (float?)6.81, (float?)6.74},
                    {-5, (float?)7.51, (float?)7.44, (float?)7.37, (float?)7.33, (float?)7.30, (float?)7.19, (float?)6.86},
                    {-2.5f, (float?)7.72, (float?)7.65, (float?)7.57, (float?)7.41, (float?)7.24, (float?)6.91, (float?)6.58},
                    {0, (float?)7.93, (float?)7.62, (float?)7.29, (float?)7.12, (float?)6.96, (float?)6.63, (float?)6.30},
                    {2, (float?)7.72, (float?)7.39, (float?)7.06, (float?)6.90, (float?)6.73, (float?)6.40, (float?)6.07},
                    {5, (float?)7.38, (float?)7.05, (float?)6.73, (float?)6.56, (float?)6.40, (float?)6.07, (float?)5.74},

                    {6, (float?)7.27, (float?)6.94, (float?)6.61, (float?)6.34, (float?)6.28, (float?)5.95, (float?)5.62},
                    {7.50f, (float?)7.10, (float?)6.77, (float?)6.44, (float?)6.28, (float?)6.11, (float?)5.78, (float?)5.45},
                    {10, (float?)6.82, (float?)6.49, (float?)6.16, (float?)6.00, (float?)5.83, (float?)5.50, (float?)5.17},
                    {15, (float?)6.26, (float?)5.93, (float?)5.60, (float?)5.43, (float?)5.27, (float?)4.94, (float?)4.61}
                },
                {
                    { 60, 15, 17, 19, 20, 21, 23, 25},
                    { -20, (float?)7.55, (float?)7.46, (float?)7.38, (float?)7.34, (float?)7.29, (float?)7.21, (float?)7.12},
                    { -15, (float?)8.05, (float?)7.97, (float?)7.89, (float?)7.84, (float?)7.80, (float?)7.72, (float?)7.63},
                    { -10, (float?)8.56, (float?)8.48, (float?)8.40, (float?)8.35, (float?)8.31, (float?)8.23, (float?)8.14},
                    { -5, (float?)9.07, (float?)8.99, (float?)8.90, (float?)8.86, (float?)8.82, (float?)8.69, (float?)8.29},
                    { -2.5f, (float?)9.33, (float?)9.24, (float?)9.15, (float?)8.95, (float?)8.75, (float?)8.35, (float?)7.95},
                    { 0, (float?)9.58, (float?)9.21, (float?)8.81, (float?)8.61, (float?)8.41, (float?)8.01, (float?)7.61},
                    { 2, (float?)9.33, (float?)8.93, (float?)8.53, (float?)8.34, (float?)8.14, (float?)7.74, (float?)7.34},
                    { 5, (float?)8.92, (float?)8.52, (float?)8.13, (float?)7.93, (float?)7.73, (float?)7.33, (float?)6.93},

                    { 6, (float?)8.79, (float?)8.39, (float?)7.99, (float?)7.66, (float?)7.59, (float?)7.19, (float?)6.80},
                    { 7.50f, (float?)8.58, (float?)8.18, (float?)7.79, (float?)7.59, (float?)7.39, (float?)6.99, (float?)6.59},
                    { 10, (float?)8.24, (float?)7.84, (float?)7.44, (float?)7.25, (float?)7.05, (float?)6.65, (float?)6.25},
                    { 15, (float?)7.56, (float?)7.16, (float?)6.76, (float?)6.56, (float?)6.37, (float?)5.97, (float?)5.57}
                },
                {
                    { 70, 15, 17, 19, 20, 21, 23, 25},
                    { -20, (float?)8.85, (float?)8.75, (float?)8.65, (float?)8.60, (float?)8.55, (float?)8.45, (float?)8.35},
                    { -15, (float?)9.44, (float?)9.34, (float?)9.25, (float?)9.20, (float?)9.15, (float?)9.05, (float?)8.95},
                    { -10, (float?)10.04, (float?)9.94, (float?)9.84, (float?)9.79, (float?)9.74, (float?)9.65, (float?)9.55},
                    { -5, (float?)10.64, (float?)10.54, (float?)10.44, (float?)10.39, (float?)10.34, (float?)10.19, (float?)9.72},
                    { -2.5f, (float?)10.94, (float?)10.84, (float?)10.73, (float?)10.49, (float?)10.26, (float?)9.79, (float?)9.33},
                    { 0, (float?)11.23, (float?)10.79, (float?)10.33, (float?)10.09, (float?)9.86, (float?)9.39, (float?)8.93},
                    { 2, (float?)10.94, (float?)10.47, (float?)10.01, (float?)9.77, (float?)9.54, (float?)9.07, (float?)8.61},
                    { 5, (float?)10.46, (float?)9.99, (float?)9.53, (float?)9.29, (float?)9.06, (float?)8.59, (float?)8.13},

                    { 6, (float?)10.30, (float?)9.83, (float?)9.37, (float?)8.98, (float?)8.90, (float?)8.43, (float?)7.97},
                    { 7.50f, (float?)10.06, (float?)9.59, (float?)9.13, (float?)8.89, (float?)8.66, (float?)8.19, (float?)7.73},
                    { 10, (float?)9.66, (float?)9.20, (float?)8.73, (float?)8.49, (float?)8.26, (float?)7.79, (float?)7.33},
                    { 15, (float?)8.86, (float?)8.40, (float?)7.93, (float?)7.70, (float?)7.46, (float?)7.00, (float?)6.53}
                },
                {
                    { 80, 15, 17, 19, 20, 21, 23, 25},
                    { -20, (float?)10.28, (float?)10.16, (float?)10.05, (float?)9.99, (float?)9.93, (float?)9.82, (float?)9.70},
                    { -15, (float?)10.97, (float?)10.86, (float?)10.74, (float?)10.68, (float?)10.63, (float?)10.51, (float?)10.40},
                    { -10, (float?)11.66, (float?)11.55, (float?)11.44, (float?)11.38, (float?)11.32, (float?)11.21, (float?)11.09},
                    { -5, (float?)12.36, (float?)12.24, (float?)12.13, (float?)12.07, (float?)12.01, (float?)11.84, (float?)11.30},
                    { -2.5f, (float?)12.70, (float?)12.59, (float?)12.46, (float?)12.19, (float?)11.92, (float?)11.38, (float?)10.83},
                    { 0, (float?)13.05, (float?)12.54, (float?)12.00, (float?)11.73, (float?)11.45, (float?)10.91, (float?)10.37},
                    { 2, (float?)12.71, (float?)12.17, (float?)11.63, (float?)11.35, (float?)11.08, (float?)10.54, (float?)10.00},
                    { 5, (float?)12.15, (float?)11.61, (float?)11.07, (float?)10.80, (float?)10.53, (float?)9.98, (float?)9.44},

                    { 6, (float?)11.97, (float?)11.42, (float?)10.88, (float?)10.43, (float?)10.34, (float?)9.80, (float?)9.26},
                    { 7.50f, (float?)11.69, (float?)11.15, (float?)10.60, (float?)10.33, (float?)10.06, (float?)9.52, (float?)8.98},
                    { 10, (float?)11.22, (float?)10.68, (float?)10.14, (float?)9.87, (float?)9.60, (float?)9.06, (float?)8.51},
                    { 15, (float?)10.30, (float?)9.75, (float?)9.21, (float?)8.94, (float?)8.67, (float?)8.13, (float?)7.59}
                },
                {
                    { 90, 15, 17, 19, 20, 21, 23, 25},
                    { -20, (float?)11.58, (float?)11.45, (float?)11.32, (float?)11.26, (float?)11.19, (float?)11.06, (float?)10.93},
                    { -15, (float?)12.36, (float?)12.23, (float?)12.10, (float?)12.04, (float?)11.97, (float?)11.84, (float?)11.71},
                    { -10, (float?)13.14, (float?)13.01, (float?)12.88, (float?)12.82, (float?)12.75, (float?)12.62, (float?)12.50},
                    { -5, (float?)13.92, (float?)13.79, (float?)13.66, (float?)13.60, (float?)13.53, (float?)13.34, (float?)12.73},
                    { -2.5f, (float?)14.31, (float?)14.18, (float?)14.04, (float?)13.73, (float?)13.43, (float?)12.82, (float?)12.20},
                    { 0, (float?)14.70, (float?)14.13, (float?)13.51, (float?)13.21, (float?)12.90, (float?)12.29, (float?)11.68},
                    { 2, (float?)14.32, (float?)13.71, (float?)13.10, (float?)12.79, (float?)12.49, (float?)11.87, (float?)11.26},
                    { 5, (float?)13.69, (float?)13.08, (float?)12.47, (float?)12.16, (float?)11.86, (float?)11.25, (float?)10.64},

                    { 6, (float?)13.48, (float?)12.87, (float?)12.26, (float?)11.75, (float?)11.65, (float?)11.04, (float?)10.43},
                    { 7.50f, (float?)13.17, (float?)12.56, (float?)11.95, (float?)11.64, (float?)11.34, (float?)10.72, (float?)10.11},
                    { 10, (float?)12.65, (float?)12.03, (float?)11.42, (float?)11.12, (float?)10.81, (float?)10.20, (float?)9.59},
                    { 15, (float?)11.60, (float?)10.99, (float?)10.38, (float?)10.07, (float?)9.77, (float?)9.16, (float?)8.55}
                },
                {
                    { 100, 15, 17, 19, 20, 21, 23, 25},
                    { -20, (float?)13.01, (float?)12.86, (float?)12.72, (float?)12.65, (float?)12.57, (float?)12.43, (float?)12.28},
                    { -15, (float?)13.89, (float?)13.74, (float?)13.60, (float?)13.52, (float?)13.45, (float?)13.31, (float?)13.16},
                    { -10, (float?)14.77, (float?)14.62, (float?)14.48, (float?)14.40, (float?)14.33, (float?)14.18, (float?)14.04},
                    { -5, (float?)15.64, (float?)15.50, (float?)15.35, (float?)15.28, (float?)15.21, (float?)14.99, (float?)14.30},
                    { -2.5f, (float?)16.08, (float?)15.94, (float?)15.77, (float?)15.43, (float?)15.09, (float?)14.40, (float?)13.71},
                    { 0, (float?)16.52, (float?)15.87, (float?)15.19, (float?)14.84, (float?)14.50, (float?)13.81, (float?)13.13},
                    { 2, (float?)16.09, (float?)15.40, (float?)14.72, (float?)14.37, (float?)14.03, (float?)13.34, (float?)12.66},
                    { 5, (float?)15.38, (float?)14.70, (float?)14.01, (float?)13.67, (float?)13.32, (float?)12.64, (float?)11.95},

                    { 6, (float?)15.15, (float?)14.46, (float?)13.78, (float?)13.20, (float?)13.09, (float?)12.40, (float?)11.72},
                    { 7.50f, (float?)14.80, (float?)14.11, (float?)13.42, (float?)13.08, (float?)12.74, (float?)12.05, (float?)11.36},
                    { 10, (float?)14.21, (float?)13.52, (float?)12.84, (float?)12.49, (float?)12.15, (float?)11.46, (float?)10.78},
                    { 15, (float?)13.03, (float?)12.35, (float?)11.66, (float?)11.32, (float?)10.97, (float?)10.29, (float?)9.60}
                },
                {
                    { 110, 15, 17, 19, 20, 21, 23, 25},
                    { -20, (float?)13.09, (float?)12.94, (float?)12.80, (float?)12.72, (float?)12.65, (float?)12.50, (float?)12.36},
                    { -15, (float?)13.97, (float?)13.82, (float?)13.68, (float?)13.61, (float?)13.53, (float?)13.39, (float?)13.24},
                    { -10, (float?)14.85, (float?)14.71, (float?)14.56, (float?)14.49, (float?)14.42, (float?)14.27, (float?)14.12},
                    { -5, (float?)15.74, (float?)15.59, (float?)15.45, (float?)15.37, (float?)15.30, (float?)15.08, (float?)14.39},
                    { -2.5f, (float?)16.18, (float?)16.03, (float?)15.87, (float?)15.52, (float?)15.18, (float?)14.49, (float?)13.80},
                    { 0, (float?)16.62, (float?)15.97, (float?)15.28, (float?)14.93, (float?)14.59, (float?)13.90, (float?)13.20},
                    { 2, (float?)16.18, (float?)15.49, (float?)14.80, (float?)14.46, (float?)14.11, (float?)13.42, (float?)12.73},
                    { 5, (float?)15.48, (float?)14.79, (float?)14.09, (float?)13.75, (float?)13.40, (float?)12.71, (float?)12.02},

                    { 6, (float?)15.24, (float?)14.55, (float?)13.86, (float?)13.28, (float?)13.17, (float?)12.48, (float?)11.79},
                    { 7.50f, (float?)14.88, (float?)14.19, (float?)13.50, (float?)13.16, (float?)12.81, (float?)12.12, (float?)11.43},
                    { 10, (float?)14.29, (float?)13.60, (float?)12.91, (float?)12.57, (float?)12.22, (float?)11.53, (float?)10.84},
                    { 15, (float?)13.11, (float?)12.42, (float?)11.73, (float?)11.39, (float?)11.04, (float?)10.35, (float?)9.66}
                },
                {
                    { 120, 15, 17, 19, 20, 21, 23, 25},
                    { -20, (float?)13.15, (float?)13.01, (float?)12.86, (float?)12.79, (float?)12.71, (float?)12.57, (float?)12.42},
                    { -15, (float?)14.04, (float?)13.89, (float?)13.75, (float?)13.67, (float?)13.60, (float?)13.45, (float?)13.31},
                    { -10, (float?)14.93, (float?)14.78, (float?)14.63, (float?)14.56, (float?)14.49, (float?)14.34, (float?)14.19},
                    { -5, (float?)15.82, (float?)15.67, (float?)15.52, (float?)15.45, (float?)15.38, (float?)15.15, (float?)14.46},
                    { -2.5f, (float?)16.26, (float?)16.11, (float?)15.95, (float?)15.60, (float?)15.25, (float?)14.56, (float?)13.86},
                    { 0, (float?)16.70, (float?)16.05, (float?)15.35, (float?)15.01, (float?)14.66, (float?)13.96, (float?)13.27},
                    { 2, (float?)16.27, (float?)15.57, (float?)14.88, (float?)14.53, (float?)14.18, (float?)13.49, (float?)12.80},
                    { 5, (float?)15.55, (float?)14.86, (float?)14.16, (float?)13.82, (float?)13.47, (float?)12.78, (float?)12.08},

                    { 6, (float?)15.31, (float?)14.62, (float?)13.93, (float?)13.35, (float?)13.23, (float?)12.54, (float?)11.85},
                    { 7.50f, (float?)14.96, (float?)14.26, (float?)13.57, (float?)13.22, (float?)12.88, (float?)12.18, (float?)11.49},
                    { 10, (float?)14.36, (float?)13.67, (float?)12.98, (float?)12.63, (float?)12.28, (float?)11.59, (float?)10.90},
                    { 15, (float?)13.18, (float?)12.48, (float?)11.79, (float?)11.44, (float?)11.10, (float?)10.40, (float?)9.71}
                },
                {
                    { 130, 15, 17, 19, 20, 21, 23, 25},
                    { -20, (float?)13.22, (float?)13.07, (float?)12.92, (float?)12.85, (float?)12.78, (float?)12.63, (float?)12.48},
                    { -15, (float?)14.11, (float?)13.96, (float?)13.81, (float?)13.74, (float?)13.67, (float?)13.52, (float?)13.37},
                    { -10, (float?)15.00, (float?)14.85, (float?)14.71, (float?)14.63, (float?)14.56, (float?)14.41, (float?)14.26},
                    { -5, (float?)15.89, (float?)15.75, (float?)15.60, (float?)15.52, (float?)15.45, (float?)15.23, (float?)14.53},
                    { -2.5f, (float?)16.34, (float?)16.19, (float?)16.03, (float?)15.68, (float?)15.33, (float?)14.63, (float?)13.93},
                    { 0, (float?)16.79, (float?)16.13, (float?)15.43, (float?)15.08, (float?)14.73, (float?)14.03, (float?)13.34},
                    { 2, (float?)16.35, (float?)15.65, (float?)14.95, (float?)14.60, (float?)14.25, (float?)13.56, (float?)12.86},
                    { 5, (float?)15.63, (float?)14.93, (float?)14.23, (float?)13.89, (float?)13.54, (float?)12.84, (float?)12.14},

                    { 6, (float?)15.39, (float?)14.69, (float?)14.00, (float?)13.41, (float?)13.30, (float?)12.60, (float?)11.90},
                    { 7.50f, (float?)15.03, (float?)14.34, (float?)13.64, (float?)13.29, (float?)12.94, (float?)12.24, (float?)11.55},
                    { 10, (float?)14.44, (float?)13.74, (float?)13.04, (float?)12.69, (float?)12.34, (float?)11.65, (float?)10.95},
                    { 15, (float?)13.24, (float?)12.54, (float?)11.85, (float?)11.50, (float?)11.15, (float?)10.45, (float?)9.76}
                }
            };
            // Assigns the finished array to Data. Every cell is filled and none is null, though
            // the element type allows null. Across a row, values fall as the column key rises: in
            // block 50, row -20 goes from 6.24 at 15 to 5.9 at 25. For a fixed row and column,
            // values rise with the block key: row -20, column 15 gives 6.24, 7.55, 8.85, 10.28,
            // 11.58 and 13.01 up to block 100. Above 100 the steps shrink to under 0.1, giving
            // only 13.09, 13.15 and 13.22.
            Data = list;
        }
    }
}
