/*
 * Builds a fixed three-level lookup grid of nullable single-precision numbers and hands it, along
 * with a text label, to the members inherited from TableBase when an instance is constructed. The
 * grid has nine blocks. Each block starts with a header row whose first cell is the block key (50
 * through 130 in steps of 10) and whose other cells are column keys 16 through 22. Each of its
 * twelve data rows starts with a row key (-10 through 40 in steps of 5, then 43), followed by
 * seven values. How these keys are searched or interpolated is decided by whatever reads Data, not
 * here.
 */
using System;
using System.Windows.Forms;
namespace Vrf.Core.DataTables {
    /// <summary>
    /// A table type that holds no fields or methods of its own. All of its content arrives through
    /// the Comment and Data members it inherits from TableBase, which are set once in the
    /// constructor.
    /// </summary>
    internal class OUCoolingCapacity14MF1E8: TableBase {
        /// <summary>
        /// Every construction builds a new array from literals, so each instance holds its own
        /// grid. The constructor takes no arguments, so all callers get identical content.
        /// </summary>
        public OUCoolingCapacity14MF1E8() {
            // Sets a free-text label that names a PDF file. Nothing in this class reads the label
            // back, so it has no effect on the numeric grid.
            Comment = "MF1_captable.pdf";
            // The rectangular [,,] array is 9 blocks by 13 rows by 8 columns, and the compiler
            // rejects any block, row or column that breaks that shape. Adding a row key therefore
            // means adding a matching row to all nine blocks, and adding a column key means
            // extending every row. The explicit (float?) casts are required for literals such as
            // 17.3 because a double does not convert implicitly to float; whole numbers are cast
            // the same way for uniformity. Index 0 in the second and third dimensions holds keys,
            // not values, so value cells start at [b,1,1].
            Nullable<float>[, , ] _data = {
                {
                    {(float?) 50, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22.7, (float?) 24}, 
                    {(float?) (-5), (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22.7, (float?) 24}, 
                    {(float?) 0, (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22.7, (float?) 24}, 
                    {(float?) 5, (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22.7, (float?) 24}, 
                    {(float?) 10, (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22.7, (float?) 24}, 
                    {(float?) 15, (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22.7, (float?) 24}, 
                    {(float?) 20, (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22.7, (float?) 24}, 
                    {(float?) 25, (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22.7, (float?) 23.6}, 
                    {(float?) 30, (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 21.3, (float?) 22, (float?) 22.8}, 
                    {(float?) 35, (float?) 16, (float?) 17.3, (float?) 18.7, (float?) 20, (float?) 20.4, (float?) 20.8, (float?) 21.3}, 
                    {(float?) 40, (float?) 16, (float?) 17.2, (float?) 17.6, (float?) 18, (float?) 18.4, (float?) 18.8, (float?) 19.2}, 
                    {(float?) 43, (float?) 16, (float?) 16, (float?) 16, (float?) 16, (float?) 16.6, (float?) 17.2, (float?) 17.8}
                }, 
                {
                    {(float?) 60, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 27.2, (float?) 28.8}, 
                    {(float?) (-5), (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 27.2, (float?) 28.8}, 
                    {(float?) 0, (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 27.2, (float?) 28.8}, 
                    {(float?) 5, (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 27.2, (float?) 28.8}, 
                    {(float?) 10, (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 27.2, (float?) 28.8}, 
                    {(float?) 15, (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 27.2, (float?) 28.8}, 
                    {(float?) 20, (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 27.2, (float?) 28.8}, 
                    {(float?) 25, (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 27.2, (float?) 28.3}, 
                    {(float?) 30, (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 25.6, (float?) 26.4, (float?) 27.4}, 
                    {(float?) 35, (float?) 19.2, (float?) 20.8, (float?) 22.4, (float?) 24, (float?) 24.5, (float?) 25, (float?) 25.6}, 
                    {(float?) 40, (float?) 19.2, (float?) 20.6, (float?) 21.1, (float?) 21.6, (float?) 22.1, (float?) 22.6, (float?) 23}, 
                    {(float?) 43, (float?) 19.2, (float?) 19.2, (float?) 19.2, (float?) 19.2, (float?) 19.9, (float?) 20.6, (float?) 21.4}
                }, 
                {
                    {(float?) 70, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 31.7, (float?) 33.6}, 
                    {(float?) (-5), (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 31.7, (float?) 33.6}, 
                    {(float?) 0, (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 31.7, (float?) 33.6}, 
                    {(float?) 5, (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 31.7, (float?) 33.6}, 
                    {(float?) 10, (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 31.7, (float?) 33.6}, 
                    {(float?) 15, (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 31.7, (float?) 33.6}, 
                    {(float?) 20, (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 31.7, (float?) 33.6}, 
                    {(float?) 25, (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 31.7, (float?) 33}, 
                    {(float?) 30, (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 29.8, (float?) 30.8, (float?) 31.9}, 
                    {(float?) 35, (float?) 22.4, (float?) 24.2, (float?) 26.1, (float?) 28, (float?) 28.6, (float?) 29.1, (float?) 29.8}, 
                    {(float?) 40, (float?) 22.4, (float?) 24.1, (float?) 24.6, (float?) 25.2, (float?) 25.8, (float?) 26.3, (float?) 26.9}, 
                    {(float?) 43, (float?) 22.4, (float?) 22.4, (float?) 22.4, (float?) 22.4, (float?) 23.2, (float?) 24.1, (float?) 24.9}
                }, 
                {
                    {(float?) 80, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 36.3, (float?) 38.4}, 
                    {(float?) (-5), (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 36.3, (float?) 38.4}, 
                    {(float?) 0, (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 36.3, (float?) 38.4}, 
                    {(float?) 5, (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 36.3, (float?) 38.4}, 
                    {(float?) 10, (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 36.3, (float?) 38.4}, 
                    {(float?) 15, (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 36.3, (float?) 38.4}, 
                    {(float?) 20, (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 36.3, (float?) 38.4}, 
                    {(float?) 25, (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 36.3, (float?) 37.8}, 
                    {(float?) 30, (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 34.1, (float?) 35.2, (float?) 36.5}, 
                    {(float?) 35, (float?) 25.6, (float?) 27.7, (float?) 29.9, (float?) 32, (float?) 32.6, (float?) 33.3, (float?) 34.1}, 
                    {(float?) 40, (float?) 25.6, (float?) 27.5, (float?) 28.2, (float?) 28.8, (float?) 29.4, (float?) 30.1, (float?) 30.7}, 
                    {(float?) 43, (float?) 25.6, (float?) 25.6, (float?) 25.6, (float?) 25.6, (float?) 26.6, (float?) 27.5, (float?) 28.5}
                }, 
                {
                    {(float?) 90, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 40.8, (float?) 43.2}, 
                    {(float?) (-5), (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 40.8, (float?) 43.2}, 
                    {(float?) 0, (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 40.8, (float?) 43.2}, 
                    {(float?) 5, (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 40.8, (float?) 43.2}, 
                    {(float?) 10, (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 40.8, (float?) 43.2}, 
                    {(float?) 15, (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 40.8, (float?) 43.2}, 
                    {(float?) 20, (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 40.8, (float?) 43.2}, 
                    {(float?) 25, (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 40.8, (float?) 42.5}, 
                    {(float?) 30, (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 38.4, (float?) 39.6, (float?) 41}, 
                    {(float?) 35, (float?) 28.8, (float?) 31.2, (float?) 33.6, (float?) 36, (float?) 36.7, (float?) 37.4, (float?) 38.4}, 
                    {(float?) 40, (float?) 28.8, (float?) 31, (float?) 31.7, (float?) 32.4, (float?) 33.1, (float?) 33.8, (float?) 34.6}, 
                    {(float?) 43, (float?) 28.8, (float?) 28.8, (float?) 28.8, (float?) 28.8, (float?) 29.9, (float?) 31, (float?) 32}
                }, 
                {
                    {(float?) 100, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 45.3, (float?) 48}, 
                    {(float?) (-5), (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 45.3, (float?) 48}, 
                    {(float?) 0, (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 45.3, (float?) 48}, 
                    {(float?) 5, (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 45.3, (float?) 48}, 
                    {(float?) 10, (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 45.3, (float?) 48}, 
                    {(float?) 15, (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 45.3, (float?) 48}, 
                    {(float?) 20, (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 45.3, (float?) 48}, 
                    {(float?) 25, (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 45.3, (float?) 47.2}, 
                    {(float?) 30, (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 42.6, (float?) 44, (float?) 45.6}, 
                    {(float?) 35, (float?) 32, (float?) 34.6, (float?) 37.3, (float?) 40, (float?) 40.8, (float?) 41.6, (float?) 42.6}, 
                    {(float?) 40, (float?) 32, (float?) 34.4, (float?) 35.2, (float?) 36, (float?) 36.8, (float?) 37.6, (float?) 38.4}, 
                    {(float?) 43, (float?) 32, (float?) 32, (float?) 32, (float?) 32, (float?) 33.2, (float?) 34.4, (float?) 35.6}
                }, 
                {
                    {(float?) 110, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 46.6, (float?) 49.3}, 
                    {(float?) (-5), (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 46.6, (float?) 49.3}, 
                    {(float?) 0, (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 46.6, (float?) 49.3}, 
                    {(float?) 5, (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 46.6, (float?) 49.3}, 
                    {(float?) 10, (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 46.6, (float?) 49.3}, 
                    {(float?) 15, (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 46.6, (float?) 49.3}, 
                    {(float?) 20, (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 46.6, (float?) 49.3}, 
                    {(float?) 25, (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 46.6, (float?) 48.5}, 
                    {(float?) 30, (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 43.8, (float?) 45.2, (float?) 46.9}, 
                    {(float?) 35, (float?) 32.9, (float?) 35.6, (float?) 38.4, (float?) 41.1, (float?) 41.9, (float?) 42.8, (float?) 43.8}, 
                    {(float?) 40, (float?) 32.9, (float?) 35.4, (float?) 36.2, (float?) 37, (float?) 37.8, (float?) 38.7, (float?) 39.5}, 
                    {(float?) 43, (float?) 32.9, (float?) 32.9, (float?) 32.9, (float?) 32.9, (float?) 34.1, (float?) 35.4, (float?) 36.6}
                }, 
                {
                    {(float?) 120, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 47.6, (float?) 50.4}, 
                    {(float?) (-5), (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 47.6, (float?) 50.4}, 
                    {(float?) 0, (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 47.6, (float?) 50.4}, 
                    {(float?) 5, (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 47.6, (float?) 50.4}, 
                    {(float?) 10, (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 47.6, (float?) 50.4}, 
                    {(float?) 15, (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 47.6, (float?) 50.4}, 
                    {(float?) 20, (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 47.6, (float?) 50.4}, 
                    {(float?) 25, (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 47.6, (float?) 49.6}, 
                    {(float?) 30, (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 44.8, (float?) 46.2, (float?) 47.9}, 
                    {(float?) 35, (float?) 33.6, (float?) 36.4, (float?) 39.2, (float?) 42, (float?) 42.8, (float?) 43.7, (float?) 44.8}, 
                    {(float?) 40, (float?) 33.6, (float?) 36.1, (float?) 37, (float?) 37.8, (float?) 38.6, (float?) 39.5, (float?) 40.3}, 
                    {(float?) 43, (float?) 33.6, (float?) 33.6, (float?) 33.6, (float?) 33.6, (float?) 34.9, (float?) 36.1, (float?) 37.4}
                }, 
                {
                    {(float?) 130, (float?) 16, (float?) 17, (float?) 18, (float?) 19, (float?) 20, (float?) 21, (float?) 22}, 
                    {(float?) (-10), (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 48.9, (float?) 51.7}, 
                    {(float?) (-5), (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 48.9, (float?) 51.7}, 
                    {(float?) 0, (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 48.9, (float?) 51.7}, 
                    {(float?) 5, (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 48.9, (float?) 51.7}, 
                    {(float?) 10, (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 48.9, (float?) 51.7}, 
                    {(float?) 15, (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 48.9, (float?) 51.7}, 
                    {(float?) 20, (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 48.9, (float?) 51.7}, 
                    {(float?) 25, (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 48.9, (float?) 50.9}, 
                    {(float?) 30, (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 46, (float?) 47.4, (float?) 49.2}, 
                    {(float?) 35, (float?) 34.5, (float?) 37.3, (float?) 40.2, (float?) 43.1, (float?) 44, (float?) 44.8, (float?) 46}, 
                    {(float?) 40, (float?) 34.5, (float?) 37.1, (float?) 37.9, (float?) 38.8, (float?) 39.7, (float?) 40.5, (float?) 41.4}, 
                    {(float?) 43, (float?) 34.5, (float?) 34.5, (float?) 34.5, (float?) 34.5, (float?) 35.8, (float?) 37.1, (float?) 38.4}
                }
            };
            // Hands the finished grid to the inherited Data member, which is the only route by
            // which the values leave this constructor. Any lookup logic that reads this table
            // relies on the header-row and key-column layout described above, so that layout must
            // not be reordered.
            Data = _data;
        }
    }
}
