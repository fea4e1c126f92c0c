/*
 * Builds one fixed table of figures and hands it to the TableBase layout through the inherited
 * Data property each time an instance is constructed. The figures form a nullable-float cube of
 * nine slices. Each slice carries its own key and column headers in its first row, and its own row
 * keys in its first column, so the numbers that label the axes sit inside the same array as the
 * values they label. The constructor computes nothing and sets only Comment and Data.
 */
using System.Windows.Forms;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. It adds no
    /// fields, properties or methods of its own. Everything a caller can read from it comes through
    /// the Comment and Data members inherited from TableBase.
    /// </summary>
    class OUHeatingFuelGas20HP : TableBase
    {
        /// <summary>
        /// Each construction evaluates the array initializer afresh and assigns the result. Two
        /// instances of this class therefore hold two separate array objects, and writing into one
        /// instance's Data array leaves the other's contents unchanged.
        /// </summary>
        public OUHeatingFuelGas20HP()
        {
            // Comment is set to a spreadsheet file name as plain text. Nothing in this class
            // reads, parses or checks that string. Changing it has no effect on the numbers in
            // Data.
            this.Comment = "GHP Capacity ratio of outdoor unit(20120419).xls";
            // The initializer fixes the shape at [9, 11, 6]. A multidimensional initializer must
            // be rectangular, so every slice needs exactly 11 rows and every row exactly 6
            // entries. Adding a row or column therefore means extending all nine slices alike, or
            // the file will not compile. In slice s, element [s,0,0] is the slice key, running 50,
            // 60 up to 130 in steps of 10. Elements [s,0,1] to [s,0,5] are the column headers 16,
            // 18, 20, 22, 24, the same in every slice. Element [s,r,0], for r from 1 to 10, is a
            // row key, running -7.6, -5.6, -3.7, -0.7, 2.2, 4.1, 6, 7.9, 9.8, 11.8.
            float?[, ,] fuelGas20HP = {
                                    {
                                        {50 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 88.5f , 87f , 86.7f , 84.3f , 81.6f }
                                        ,{-5.6f , 88.5f , 87f , 86.7f , 84.3f , 81.6f }
                                        ,{-3.7f , 88.5f , 87f , 86.7f , 84.3f , 81.6f }
                                        ,{-0.7f , 69.2f , 66.3f , 65.2f , 64.2f , 63.3f }
                                        ,{ 2.2f , 58.8f , 57.8f , 56.7f , 57.6f , 57.1f }
                                        ,{ 4.1f , 51.9f , 50.7f , 50f , 50.9f , 51.8f }
                                        ,{ 6f , 46.9f , 46.1f , 45.2f , 45.9f , 45.5f }
                                        ,{ 7.9f , 46.2f , 45.5f , 44.5f , 45.2f , 44.7f }
                                        ,{ 9.8f , 45.7f , 45f , 44.1f , 44.8f , 44.3f }
                                        ,{ 11.8f , 45.4f , 44.7f , 43.8f , 44.5f , 44.1f }
                                        }
                                   ,{
                                        {60 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 106.4f , 104.4f , 103.9f , 101.1f , 97.9f }
                                        ,{-5.6f , 106.4f , 104.4f , 103.9f , 101.1f , 97.9f }
                                        ,{-3.7f , 106.4f , 104.4f , 103.9f , 101.1f , 97.9f }
                                        ,{-0.7f , 82.3f , 78.6f , 77.3f , 76.8f , 75.6f }
                                        ,{ 2.2f , 69.5f , 68.2f , 67.2f , 68.3f , 67.8f }
                                        ,{ 4.1f , 61.7f , 60.3f , 59.4f , 60.3f , 61.5f }
                                        ,{ 6f , 55.6f , 54.7f , 53.6f , 54.4f , 53.9f }
                                        ,{ 7.9f , 54.8f , 53.9f , 52.7f , 53.6f , 53f }
                                        ,{ 9.8f , 54.2f , 53.4f , 52.2f , 53.1f , 52.6f }
                                        ,{ 11.8f , 53.8f , 53f , 51.9f , 52.7f , 52.2f }
                                        }
                                   ,{
                                        {70 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 124f , 121.7f , 121.2f , 118.3f , 114.3f }
                                        ,{-5.6f , 124f , 121.7f , 121.2f , 118.3f , 114.3f }
                                        ,{-3.7f , 124f , 121.7f , 121.2f , 118.3f , 114.3f }
                                        ,{-0.7f , 97.9f , 93.6f , 91.8f , 91.5f , 90.2f }
                                        ,{ 2.2f , 82.9f , 81.4f , 79.9f , 81.2f , 80.5f }
                                        ,{ 4.1f , 73.2f , 71.5f , 70.5f , 71.8f , 73f }
                                        ,{ 6f , 66.1f , 65f , 63.7f , 64.7f , 64f }
                                        ,{ 7.9f , 65.1f , 64f , 62.6f , 63.7f , 63f }
                                        ,{ 9.8f , 64.4f , 63.4f , 62.1f , 63.1f , 62.4f }
                                        ,{ 11.8f , 64f , 63f , 61.7f , 62.6f , 62.1f }
                                        }
                                   ,{
                                        {80 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 141.7f , 139.3f , 138.5f , 135.1f , 130.4f }
                                        ,{-5.6f , 141.7f , 139.3f , 138.5f , 135.1f , 130.4f }
                                        ,{-3.7f , 141.7f , 139.3f , 138.5f , 135.1f , 130.4f }
                                        ,{-0.7f , 117.2f , 111.3f , 109.6f , 108.9f , 107.4f }
                                        ,{ 2.2f , 98.9f , 96.9f , 95.4f , 96.9f , 96.1f }
                                        ,{ 4.1f , 87.4f , 85.5f , 84f , 85.7f , 87.2f }
                                        ,{ 6f , 78.9f , 77.6f , 76f , 77.2f , 76.5f }
                                        ,{ 7.9f , 77.7f , 76.5f , 74.8f , 76f , 75.3f }
                                        ,{ 9.8f ,76.9f , 75.7f , 74.1f , 75.3f , 74.6f }
                                        ,{ 11.8f ,76.4f , 75.3f , 73.7f , 74.8f , 74.1f }
                                        }
                                   ,{
                                        {90 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 159.5f , 156.5f , 155.9f , 151.9f , 146.7f }
                                        ,{-5.6f , 159.5f , 156.5f , 155.9f , 151.9f , 146.7f }
                                        ,{-3.7f , 159.5f , 156.5f , 155.9f , 151.9f , 146.7f }
                                        ,{-0.7f , 135.8f , 128.9f , 127.5f , 126.8f , 124.3f }
                                        ,{ 2.2f , 115.1f , 112.5f , 110.9f , 112.6f , 111.7f }
                                        ,{ 4.1f , 101.7f , 99.3f , 97.8f , 99.5f , 101.3f }
                                        ,{ 6f , 91.7f , 90.2f , 88.4f , 89.8f , 88.9f }
                                        ,{ 7.9f , 90.3f , 88.9f , 86.9f , 88.4f , 87.5f }
                                        ,{ 9.8f , 89.4f , 88f , 86.1f , 87.6f , 86.7f }
                                        ,{ 11.8f ,88.8f , 87.5f , 85.6f , 86.9f , 86.1f }
                                        }
                                   ,{
                                        {100 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 171.5f , 171.9f , 173.2f , 170.5f , 167.1f }
                                        ,{-5.6f , 171.5f , 171.9f , 173.2f , 170.5f , 167.1f }
                                        ,{-3.7f , 171.5f , 171.9f , 173.2f , 170.5f , 167.1f }
                                        ,{-0.7f , 150.4f , 146.3f , 144.3f , 146.5f , 145.1f }
                                        ,{ 2.2f , 129.7f , 127.3f , 125.5f , 128.9f , 129.4f }
                                        ,{ 4.1f , 115.1f , 112.4f , 110.8f , 113.8f , 114.2f }
                                        ,{ 6f , 103.8f , 102.1f , 100f , 101.6f , 100.6f }
                                        ,{ 7.9f , 102.2f , 100.6f , 98.4f , 100f , 99f }
                                        ,{ 9.8f , 101.2f , 99.6f , 97.5f , 99.1f , 98.1f }
                                        ,{ 11.8f , 100.5f , 99f , 96.9f , 98.4f , 97.5f }
                                        }
                                   ,{
                                        {110 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 173.7f , 174.1f , 175.3f , 172.8f , 170.6f }
                                        ,{-5.6f , 173.7f , 174.1f , 175.3f , 172.8f , 170.6f }
                                        ,{-3.7f , 173.7f , 174.1f , 175.3f , 172.8f , 170.6f }
                                        ,{-0.7f , 149.8f , 145.1f , 144.3f , 147.6f , 148.7f }
                                        ,{ 2.2f , 132.1f , 128.4f , 127.1f , 128.7f , 132.1f }
                                        ,{ 4.1f , 116.5f , 112.6f , 112.2f , 113.4f , 116.4f }
                                        ,{ 6f , 105.1f , 103.4f , 101.3f , 102.9f , 101.9f }
                                        ,{ 7.9f , 103.5f , 101.9f , 99.7f , 101.3f , 100.3f }
                                        ,{ 9.8f , 102.5f , 100.9f , 98.8f , 100.4f , 99.4f }
                                        ,{ 11.8f , 101.8f , 100.3f , 98.2f , 99.7f , 98.8f }
                                        }
                                   ,{
                                        {120 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 174.5f , 175.1f , 175.2f , 177.2f , 174.2f }
                                        ,{-5.6f , 174.5f , 175.1f , 175.2f , 177.2f , 174.2f }
                                        ,{-3.7f , 174.5f , 175.1f , 175.2f , 177.2f , 174.2f }
                                        ,{-0.7f , 152.5f , 147.7f , 146.5f , 149.3f , 150.4f }
                                        ,{ 2.2f , 133.5f , 130.4f , 128.6f , 130.2f , 132.1f }
                                        ,{ 4.1f , 117.7f , 115f , 113.4f , 114.6f , 116.6f }
                                        ,{ 6f , 106.3f , 104.6f , 102.4f , 104f , 103f }
                                        ,{ 7.9f , 104.7f , 103f , 100.8f , 102.4f , 101.4f }
                                        ,{ 9.8f , 103.6f , 102f , 99.8f , 101.5f , 100.5f }
                                        ,{ 11.8f , 102.9f , 101.4f , 99.2f , 100.8f , 99.8f }
                                        }
                                   ,{
                                        {130 ,16 ,18 ,20 ,22 ,24 }
                                        ,{-7.6f , 173.3f , 173.4f , 173.4f , 175.3f , 177.3f }
                                        ,{-5.6f , 173.3f , 173.4f , 173.4f , 175.3f , 177.3f }
                                        ,{-3.7f , 173.3f , 173.4f , 173.4f , 175.3f , 177.3f }
                                        ,{-0.7f , 148.7f , 145.6f , 145.1f , 151.1f , 153f }
                                        ,{ 2.2f , 135.6f , 132.7f , 129.5f , 131.7f , 134.4f }
                                        ,{ 4.1f , 119.7f , 117.2f , 114.3f , 116.3f , 118.9f }
                                        ,{ 6f , 107.1f , 105.4f , 103.2f , 104.8f , 103.8f }
                                        ,{ 7.9f , 105.5f , 103.8f , 101.5f , 103.2f , 102.2f }
                                        ,{ 9.8f , 104.4f , 102.8f , 100.6f , 102.3f , 101.2f }
                                        ,{ 11.8f , 103.7f , 102.2f , 100f , 101.5f , 100.6f }
                                        }
                    };
            // The local array is assigned to the inherited Data member exactly as built, with its
            // header row and key column still in place. To reach only the values, index 0 is
            // skipped on the row and column axes, while the slice axis has no such header
            // position. Reading [s,0,c] or [s,r,0] returns a key rather than a value.
            Data = fuelGas20HP;
        }

    }
}
