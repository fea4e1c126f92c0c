using Vrf.Utils;

namespace Vrf.Core.DataTables
{
   /// <summary>
   /// Heating capacity table for the 16HP gas unit, held as one 9 x 11 x 6 nullable float array.
   /// Each of the nine slices is a small grid with its own headers, so a slice can be read without
   /// looking at any other slice.
   /// </summary>
   internal class OUHeatingFuelGas16HP : TableBase
    {
        /// <summary>
        /// Builds the whole table in one pass. No input is read, so every instance holds the same
        /// figures.
        /// </summary>
        public OUHeatingFuelGas16HP()
        {
            // Label kept on the table naming the spreadsheet the figures were taken from. Any
            // change to the numbers below should be checked against that sheet.
            this.Comment = "GHP Capacity ratio of outdoor unit(20120419).xls";
            // Layout is [load slice, row, column]. In each slice, cell [k,0,0] holds the load and
            // row 0, columns 1 to 5, holds the indoor temperatures. Column 0, rows 1 to 10, holds
            // the outdoor temperatures, and rows 1 to 10 with columns 1 to 5 hold capacity. Every
            // one of the 9 x 66 = 594 cells is assigned below, so no cell is left null. Resizing
            // any dimension means rewriting every slice to match.
            float?[,,] tempVar = new float?[9, 11, 6];
            // Corner cell of slice 0 holds the load, 50. The loads run 50, 60, ... 130 in steps of
            // 10 across slices 0 to 8.
            tempVar[0, 0, 0] = 50;
            // Indoor temperature headers 16, 18, 20, 22, 24 are repeated identically in every
            // slice. Whole numbers are written without F because an int constant converts
            // implicitly to float?.
            tempVar[0, 0, 1] = 16;
            tempVar[0, 0, 2] = 18;
            tempVar[0, 0, 3] = 20;
            tempVar[0, 0, 4] = 22;
            tempVar[0, 0, 5] = 24;
            // Outdoor temperature headers sit in column 0 and rise from -7.6 to 11.8 over rows 1
            // to 10. The same ten values appear in every slice.
            tempVar[0, 1, 0] = -7.6F;
            tempVar[0, 1, 1] = 92.6F;
            tempVar[0, 1, 2] = 90.4F;
            tempVar[0, 1, 3] = 89.6F;
            tempVar[0, 1, 4] = 87.4F;
            tempVar[0, 1, 5] = 84.5F;
            // Rows 1 to 3 (-7.6, -5.6 and -3.7) carry identical capacity in every slice. Any
            // lookup or blend between those three outdoor temperatures therefore returns the same
            // figure, here 92.6 at indoor 16.
            tempVar[0, 2, 0] = -5.6F;
            tempVar[0, 2, 1] = 92.6F;
            tempVar[0, 2, 2] = 90.4F;
            tempVar[0, 2, 3] = 89.6F;
            tempVar[0, 2, 4] = 87.4F;
            tempVar[0, 2, 5] = 84.5F;
            tempVar[0, 3, 0] = -3.7F;
            tempVar[0, 3, 1] = 92.6F;
            tempVar[0, 3, 2] = 90.4F;
            tempVar[0, 3, 3] = 89.6F;
            tempVar[0, 3, 4] = 87.4F;
            tempVar[0, 3, 5] = 84.5F;
            // Capacity drops sharply between -3.7 and -0.7. At load 50 and indoor 16 it goes from
            // 92.6 to 74.3, so blends in this interval move much faster than the slower falls in
            // the rows further on.
            tempVar[0, 4, 0] = -0.7F;
            tempVar[0, 4, 1] = 74.3F;
            tempVar[0, 4, 2] = 70.5F;
            tempVar[0, 4, 3] = 69.1F;
            tempVar[0, 4, 4] = 68.7F;
            tempVar[0, 4, 5] = 67.6F;
            // Values are not monotonic along the indoor axis. At load 50 and outdoor 2.2 they run
            // 62.3, 61.4, 60.3, 59.9 and then back up to 60.3, so code reading this table cannot
            // assume capacity only falls as indoor temperature rises.
            tempVar[0, 5, 0] = 2.2F;
            tempVar[0, 5, 1] = 62.3F;
            tempVar[0, 5, 2] = 61.4F;
            tempVar[0, 5, 3] = 60.3F;
            tempVar[0, 5, 4] = 59.9F;
            tempVar[0, 5, 5] = 60.3F;
            // Worked blend at load 50, indoor 20: outdoor 2.2 gives 60.3 and outdoor 4.1 gives
            // 53.8. A linear blend at the midpoint, 3.15, gives (60.3 + 53.8) / 2 = 57.05.
            tempVar[0, 6, 0] = 4.1F;
            tempVar[0, 6, 1] = 56.2F;
            tempVar[0, 6, 2] = 55;
            tempVar[0, 6, 3] = 53.8F;
            tempVar[0, 6, 4] = 54.4F;
            tempVar[0, 6, 5] = 55.3F;
            tempVar[0, 7, 0] = 6;
            tempVar[0, 7, 1] = 51.5F;
            tempVar[0, 7, 2] = 50.7F;
            tempVar[0, 7, 3] = 49.6F;
            tempVar[0, 7, 4] = 50.4F;
            tempVar[0, 7, 5] = 49.9F;
            tempVar[0, 8, 0] = 7.9F;
            tempVar[0, 8, 1] = 50.7F;
            tempVar[0, 8, 2] = 49.9F;
            tempVar[0, 8, 3] = 48.8F;
            tempVar[0, 8, 4] = 49.6F;
            tempVar[0, 8, 5] = 49.1F;
            tempVar[0, 9, 0] = 9.8F;
            tempVar[0, 9, 1] = 50.2F;
            tempVar[0, 9, 2] = 49.4F;
            tempVar[0, 9, 3] = 48.4F;
            tempVar[0, 9, 4] = 49.2F;
            tempVar[0, 9, 5] = 48.7F;
            tempVar[0, 10, 0] = 11.8F;
            tempVar[0, 10, 1] = 49.9F;
            tempVar[0, 10, 2] = 49.1F;
            tempVar[0, 10, 3] = 48.1F;
            tempVar[0, 10, 4] = 48.8F;
            tempVar[0, 10, 5] = 48.4F;
            // Slice 1, load 60. From 50 up to 90 the coldest-row figure at indoor 16 rises in
            // near-even steps: 92.6, 111.1, 129.5, 148.3 and 166.7, about 18.5 per 10 points of
            // load.
            tempVar[1, 0, 0] = 60;
            tempVar[1, 0, 1] = 16;
            tempVar[1, 0, 2] = 18;
            tempVar[1, 0, 3] = 20;
            tempVar[1, 0, 4] = 22;
            tempVar[1, 0, 5] = 24;
            tempVar[1, 1, 0] = -7.6F;
            tempVar[1, 1, 1] = 111.1F;
            tempVar[1, 1, 2] = 108.5F;
            tempVar[1, 1, 3] = 107.5F;
            tempVar[1, 1, 4] = 104.8F;
            tempVar[1, 1, 5] = 101.3F;
            tempVar[1, 2, 0] = -5.6F;
            tempVar[1, 2, 1] = 111.1F;
            tempVar[1, 2, 2] = 108.5F;
            tempVar[1, 2, 3] = 107.5F;
            tempVar[1, 2, 4] = 104.8F;
            tempVar[1, 2, 5] = 101.3F;
            tempVar[1, 3, 0] = -3.7F;
            tempVar[1, 3, 1] = 111.1F;
            tempVar[1, 3, 2] = 108.5F;
            tempVar[1, 3, 3] = 107.5F;
            tempVar[1, 3, 4] = 104.8F;
            tempVar[1, 3, 5] = 101.3F;
            tempVar[1, 4, 0] = -0.7F;
            tempVar[1, 4, 1] = 88.5F;
            tempVar[1, 4, 2] = 84.1F;
            tempVar[1, 4, 3] = 82.3F;
            tempVar[1, 4, 4] = 81.9F;
            tempVar[1, 4, 5] = 80.5F;
            tempVar[1, 5, 0] = 2.2F;
            tempVar[1, 5, 1] = 74.3F;
            tempVar[1, 5, 2] = 73.2F;
            tempVar[1, 5, 3] = 71.9F;
            tempVar[1, 5, 4] = 71.5F;
            tempVar[1, 5, 5] = 71.9F;
            tempVar[1, 6, 0] = 4.1F;
            tempVar[1, 6, 1] = 67;
            tempVar[1, 6, 2] = 65.5F;
            tempVar[1, 6, 3] = 64.1F;
            tempVar[1, 6, 4] = 64.8F;
            tempVar[1, 6, 5] = 65.9F;
            tempVar[1, 7, 0] = 6;
            tempVar[1, 7, 1] = 61.4F;
            tempVar[1, 7, 2] = 60.4F;
            tempVar[1, 7, 3] = 59.2F;
            tempVar[1, 7, 4] = 60.1F;
            tempVar[1, 7, 5] = 59.5F;
            tempVar[1, 8, 0] = 7.9F;
            tempVar[1, 8, 1] = 60.5F;
            tempVar[1, 8, 2] = 59.5F;
            tempVar[1, 8, 3] = 58.2F;
            tempVar[1, 8, 4] = 59.2F;
            tempVar[1, 8, 5] = 58.6F;
            tempVar[1, 9, 0] = 9.8F;
            tempVar[1, 9, 1] = 59.9F;
            tempVar[1, 9, 2] = 58.9F;
            tempVar[1, 9, 3] = 57.7F;
            tempVar[1, 9, 4] = 58.6F;
            tempVar[1, 9, 5] = 58;
            tempVar[1, 10, 0] = 11.8F;
            tempVar[1, 10, 1] = 59.5F;
            tempVar[1, 10, 2] = 58.6F;
            tempVar[1, 10, 3] = 57.3F;
            tempVar[1, 10, 4] = 58.2F;
            tempVar[1, 10, 5] = 57.7F;
            // Slice 2, load 70. It has the same header rows and columns as every other slice, with
            // only the capacity cells differing.
            tempVar[2, 0, 0] = 70;
            tempVar[2, 0, 1] = 16;
            tempVar[2, 0, 2] = 18;
            tempVar[2, 0, 3] = 20;
            tempVar[2, 0, 4] = 22;
            tempVar[2, 0, 5] = 24;
            tempVar[2, 1, 0] = -7.6F;
            tempVar[2, 1, 1] = 129.5F;
            tempVar[2, 1, 2] = 126.6F;
            tempVar[2, 1, 3] = 125.4F;
            tempVar[2, 1, 4] = 122.4F;
            tempVar[2, 1, 5] = 117.7F;
            tempVar[2, 2, 0] = -5.6F;
            tempVar[2, 2, 1] = 129.5F;
            tempVar[2, 2, 2] = 126.6F;
            tempVar[2, 2, 3] = 125.4F;
            tempVar[2, 2, 4] = 122.4F;
            tempVar[2, 2, 5] = 117.7F;
            tempVar[2, 3, 0] = -3.7F;
            tempVar[2, 3, 1] = 129.5F;
            tempVar[2, 3, 2] = 126.6F;
            tempVar[2, 3, 3] = 125.4F;
            tempVar[2, 3, 4] = 122.4F;
            tempVar[2, 3, 5] = 117.7F;
            tempVar[2, 4, 0] = -0.7F;
            tempVar[2, 4, 1] = 104;
            tempVar[2, 4, 2] = 99.1F;
            tempVar[2, 4, 3] = 96.7F;
            tempVar[2, 4, 4] = 96.4F;
            tempVar[2, 4, 5] = 94.6F;
            tempVar[2, 5, 0] = 2.2F;
            tempVar[2, 5, 1] = 87.3F;
            tempVar[2, 5, 2] = 85.9F;
            tempVar[2, 5, 3] = 84.4F;
            tempVar[2, 5, 4] = 83.9F;
            tempVar[2, 5, 5] = 84.4F;
            tempVar[2, 6, 0] = 4.1F;
            tempVar[2, 6, 1] = 78.7F;
            tempVar[2, 6, 2] = 76.9F;
            tempVar[2, 6, 3] = 75.3F;
            tempVar[2, 6, 4] = 76.1F;
            tempVar[2, 6, 5] = 76.5F;
            tempVar[2, 7, 0] = 6;
            tempVar[2, 7, 1] = 72.1F;
            tempVar[2, 7, 2] = 70.9F;
            tempVar[2, 7, 3] = 69.5F;
            tempVar[2, 7, 4] = 70.6F;
            tempVar[2, 7, 5] = 69.9F;
            tempVar[2, 8, 0] = 7.9F;
            tempVar[2, 8, 1] = 71;
            tempVar[2, 8, 2] = 69.9F;
            tempVar[2, 8, 3] = 68.4F;
            tempVar[2, 8, 4] = 69.5F;
            tempVar[2, 8, 5] = 68.8F;
            tempVar[2, 9, 0] = 9.8F;
            tempVar[2, 9, 1] = 70.3F;
            tempVar[2, 9, 2] = 69.2F;
            tempVar[2, 9, 3] = 67.7F;
            tempVar[2, 9, 4] = 68.9F;
            tempVar[2, 9, 5] = 68.2F;
            tempVar[2, 10, 0] = 11.8F;
            tempVar[2, 10, 1] = 69.8F;
            tempVar[2, 10, 2] = 68.8F;
            tempVar[2, 10, 3] = 67.3F;
            tempVar[2, 10, 4] = 68.4F;
            tempVar[2, 10, 5] = 67.7F;
            // Slice 3, load 80.
            tempVar[3, 0, 0] = 80;
            tempVar[3, 0, 1] = 16;
            tempVar[3, 0, 2] = 18;
            tempVar[3, 0, 3] = 20;
            tempVar[3, 0, 4] = 22;
            tempVar[3, 0, 5] = 24;
            tempVar[3, 1, 0] = -7.6F;
            tempVar[3, 1, 1] = 148.3F;
            tempVar[3, 1, 2] = 144.7F;
            tempVar[3, 1, 3] = 143.4F;
            tempVar[3, 1, 4] = 139.7F;
            tempVar[3, 1, 5] = 134.3F;
            tempVar[3, 2, 0] = -5.6F;
            tempVar[3, 2, 1] = 148.3F;
            tempVar[3, 2, 2] = 144.7F;
            tempVar[3, 2, 3] = 143.4F;
            tempVar[3, 2, 4] = 139.7F;
            tempVar[3, 2, 5] = 134.3F;
            tempVar[3, 3, 0] = -3.7F;
            tempVar[3, 3, 1] = 148.3F;
            tempVar[3, 3, 2] = 144.7F;
            tempVar[3, 3, 3] = 143.4F;
            tempVar[3, 3, 4] = 139.7F;
            tempVar[3, 3, 5] = 134.3F;
            tempVar[3, 4, 0] = -0.7F;
            tempVar[3, 4, 1] = 119.8F;
            tempVar[3, 4, 2] = 113;
            tempVar[3, 4, 3] = 110.8F;
            tempVar[3, 4, 4] = 110;
            tempVar[3, 4, 5] = 108;
            tempVar[3, 5, 0] = 2.2F;
            tempVar[3, 5, 1] = 100.1F;
            tempVar[3, 5, 2] = 98.5F;
            tempVar[3, 5, 3] = 96.8F;
            tempVar[3, 5, 4] = 96.2F;
            tempVar[3, 5, 5] = 96.8F;
            tempVar[3, 6, 0] = 4.1F;
            tempVar[3, 6, 1] = 90.2F;
            tempVar[3, 6, 2] = 88.2F;
            tempVar[3, 6, 3] = 86.3F;
            tempVar[3, 6, 4] = 87.3F;
            tempVar[3, 6, 5] = 87.8F;
            tempVar[3, 7, 0] = 6;
            tempVar[3, 7, 1] = 82.7F;
            tempVar[3, 7, 2] = 81.3F;
            tempVar[3, 7, 3] = 79.7F;
            tempVar[3, 7, 4] = 80.9F;
            tempVar[3, 7, 5] = 80.1F;
            tempVar[3, 8, 0] = 7.9F;
            tempVar[3, 8, 1] = 81.4F;
            tempVar[3, 8, 2] = 80.1F;
            tempVar[3, 8, 3] = 78.4F;
            tempVar[3, 8, 4] = 79.7F;
            tempVar[3, 8, 5] = 78.9F;
            tempVar[3, 9, 0] = 9.8F;
            tempVar[3, 9, 1] = 80.6F;
            tempVar[3, 9, 2] = 79.3F;
            tempVar[3, 9, 3] = 77.7F;
            tempVar[3, 9, 4] = 78.9F;
            tempVar[3, 9, 5] = 78.1F;
            tempVar[3, 10, 0] = 11.8F;
            tempVar[3, 10, 1] = 80.1F;
            tempVar[3, 10, 2] = 78.9F;
            tempVar[3, 10, 3] = 77.2F;
            tempVar[3, 10, 4] = 78.4F;
            tempVar[3, 10, 5] = 77.7F;
            // Slice 4, load 90. This is the last slice where the coldest-row figures keep the
            // steady rise of roughly 18.5 per step.
            tempVar[4, 0, 0] = 90;
            tempVar[4, 0, 1] = 16;
            tempVar[4, 0, 2] = 18;
            tempVar[4, 0, 3] = 20;
            tempVar[4, 0, 4] = 22;
            tempVar[4, 0, 5] = 24;
            tempVar[4, 1, 0] = -7.6F;
            tempVar[4, 1, 1] = 166.7F;
            tempVar[4, 1, 2] = 163;
            tempVar[4, 1, 3] = 161.3F;
            tempVar[4, 1, 4] = 157.1F;
            tempVar[4, 1, 5] = 151.9F;
            tempVar[4, 2, 0] = -5.6F;
            tempVar[4, 2, 1] = 166.7F;
            tempVar[4, 2, 2] = 163;
            tempVar[4, 2, 3] = 161.3F;
            tempVar[4, 2, 4] = 157.1F;
            tempVar[4, 2, 5] = 151.9F;
            tempVar[4, 3, 0] = -3.7F;
            tempVar[4, 3, 1] = 166.7F;
            tempVar[4, 3, 2] = 163;
            tempVar[4, 3, 3] = 161.3F;
            tempVar[4, 3, 4] = 157.1F;
            tempVar[4, 3, 5] = 151.9F;
            tempVar[4, 4, 0] = -0.7F;
            tempVar[4, 4, 1] = 134.6F;
            tempVar[4, 4, 2] = 127.3F;
            tempVar[4, 4, 3] = 125.1F;
            tempVar[4, 4, 4] = 124.4F;
            tempVar[4, 4, 5] = 122.1F;
            tempVar[4, 5, 0] = 2.2F;
            tempVar[4, 5, 1] = 112.9F;
            tempVar[4, 5, 2] = 111.2F;
            tempVar[4, 5, 3] = 109.1F;
            tempVar[4, 5, 4] = 108.6F;
            tempVar[4, 5, 5] = 109.2F;
            tempVar[4, 6, 0] = 4.1F;
            tempVar[4, 6, 1] = 101.8F;
            tempVar[4, 6, 2] = 99.6F;
            tempVar[4, 6, 3] = 97.6F;
            tempVar[4, 6, 4] = 98.5F;
            tempVar[4, 6, 5] = 100.1F;
            tempVar[4, 7, 0] = 6;
            tempVar[4, 7, 1] = 93.3F;
            tempVar[4, 7, 2] = 91.8F;
            tempVar[4, 7, 3] = 89.9F;
            tempVar[4, 7, 4] = 91.3F;
            tempVar[4, 7, 5] = 90.4F;
            tempVar[4, 8, 0] = 7.9F;
            tempVar[4, 8, 1] = 91.9F;
            tempVar[4, 8, 2] = 90.4F;
            tempVar[4, 8, 3] = 88.5F;
            tempVar[4, 8, 4] = 89.9F;
            tempVar[4, 8, 5] = 89;
            tempVar[4, 9, 0] = 9.8F;
            tempVar[4, 9, 1] = 91;
            tempVar[4, 9, 2] = 89.6F;
            tempVar[4, 9, 3] = 87.7F;
            tempVar[4, 9, 4] = 89.1F;
            tempVar[4, 9, 5] = 88.2F;
            tempVar[4, 10, 0] = 11.8F;
            tempVar[4, 10, 1] = 90.4F;
            tempVar[4, 10, 2] = 89;
            tempVar[4, 10, 3] = 87.1F;
            tempVar[4, 10, 4] = 88.5F;
            tempVar[4, 10, 5] = 87.7F;
            // Slice 5, load 100. From here the coldest-row figures level off: indoor 20 reads
            // 179.2 at loads 100, 110, 120 and 130. Blending between these slices at that point
            // barely changes the result.
            tempVar[5, 0, 0] = 100;
            tempVar[5, 0, 1] = 16;
            tempVar[5, 0, 2] = 18;
            tempVar[5, 0, 3] = 20;
            tempVar[5, 0, 4] = 22;
            tempVar[5, 0, 5] = 24;
            // At load 100 the indoor axis no longer falls steadily in the coldest rows. It reads
            // 176.8, 177.2, 179.2, then back down to 176.4 and 172.9.
            tempVar[5, 1, 0] = -7.6F;
            tempVar[5, 1, 1] = 176.8F;
            tempVar[5, 1, 2] = 177.2F;
            tempVar[5, 1, 3] = 179.2F;
            tempVar[5, 1, 4] = 176.4F;
            tempVar[5, 1, 5] = 172.9F;
            tempVar[5, 2, 0] = -5.6F;
            tempVar[5, 2, 1] = 176.8F;
            tempVar[5, 2, 2] = 177.2F;
            tempVar[5, 2, 3] = 179.2F;
            tempVar[5, 2, 4] = 176.4F;
            tempVar[5, 2, 5] = 172.9F;
            tempVar[5, 3, 0] = -3.7F;
            tempVar[5, 3, 1] = 176.8F;
            tempVar[5, 3, 2] = 177.2F;
            tempVar[5, 3, 3] = 179.2F;
            tempVar[5, 3, 4] = 176.4F;
            tempVar[5, 3, 5] = 172.9F;
            tempVar[5, 4, 0] = -0.7F;
            tempVar[5, 4, 1] = 146;
            tempVar[5, 4, 2] = 141.3F;
            tempVar[5, 4, 3] = 139.1F;
            tempVar[5, 4, 4] = 141.3F;
            tempVar[5, 4, 5] = 140;
            tempVar[5, 5, 0] = 2.2F;
            tempVar[5, 5, 1] = 125.6F;
            tempVar[5, 5, 2] = 123.7F;
            tempVar[5, 5, 3] = 121.3F;
            tempVar[5, 5, 4] = 124.4F;
            tempVar[5, 5, 5] = 125.1F;
            tempVar[5, 6, 0] = 4.1F;
            tempVar[5, 6, 1] = 113.3F;
            tempVar[5, 6, 2] = 110.8F;
            tempVar[5, 6, 3] = 108.6F;
            tempVar[5, 6, 4] = 111.6F;
            tempVar[5, 6, 5] = 111.9F;
            tempVar[5, 7, 0] = 6;
            tempVar[5, 7, 1] = 103.8F;
            tempVar[5, 7, 2] = 102.1F;
            tempVar[5, 7, 3] = 100;
            tempVar[5, 7, 4] = 101.6F;
            tempVar[5, 7, 5] = 100.6F;
            tempVar[5, 8, 0] = 7.9F;
            tempVar[5, 8, 1] = 102.2F;
            tempVar[5, 8, 2] = 100.6F;
            tempVar[5, 8, 3] = 98.4F;
            tempVar[5, 8, 4] = 100;
            tempVar[5, 8, 5] = 99;
            tempVar[5, 9, 0] = 9.8F;
            tempVar[5, 9, 1] = 101.2F;
            tempVar[5, 9, 2] = 99.6F;
            tempVar[5, 9, 3] = 97.5F;
            tempVar[5, 9, 4] = 99.1F;
            tempVar[5, 9, 5] = 98.1F;
            tempVar[5, 10, 0] = 11.8F;
            tempVar[5, 10, 1] = 100.5F;
            tempVar[5, 10, 2] = 99;
            tempVar[5, 10, 3] = 96.9F;
            tempVar[5, 10, 4] = 98.4F;
            tempVar[5, 10, 5] = 97.5F;
            // Slice 6, load 110. Its figures sit only about 0.4 to 4 above load 100, against steps
            // of about 18 in the lower slices.
            tempVar[6, 0, 0] = 110;
            tempVar[6, 0, 1] = 16;
            tempVar[6, 0, 2] = 18;
            tempVar[6, 0, 3] = 20;
            tempVar[6, 0, 4] = 22;
            tempVar[6, 0, 5] = 24;
            tempVar[6, 1, 0] = -7.6F;
            tempVar[6, 1, 1] = 177.2F;
            tempVar[6, 1, 2] = 178.2F;
            tempVar[6, 1, 3] = 179.2F;
            tempVar[6, 1, 4] = 180.7F;
            tempVar[6, 1, 5] = 174.8F;
            tempVar[6, 2, 0] = -5.6F;
            tempVar[6, 2, 1] = 177.2F;
            tempVar[6, 2, 2] = 178.2F;
            tempVar[6, 2, 3] = 179.2F;
            tempVar[6, 2, 4] = 180.7F;
            tempVar[6, 2, 5] = 174.8F;
            tempVar[6, 3, 0] = -3.7F;
            tempVar[6, 3, 1] = 177.2F;
            tempVar[6, 3, 2] = 178.2F;
            tempVar[6, 3, 3] = 179.2F;
            tempVar[6, 3, 4] = 180.7F;
            tempVar[6, 3, 5] = 174.8F;
            tempVar[6, 4, 0] = -0.7F;
            tempVar[6, 4, 1] = 146;
            tempVar[6, 4, 2] = 141.5F;
            tempVar[6, 4, 3] = 140.7F;
            tempVar[6, 4, 4] = 143.6F;
            tempVar[6, 4, 5] = 141.7F;
            tempVar[6, 5, 0] = 2.2F;
            tempVar[6, 5, 1] = 127.2F;
            tempVar[6, 5, 2] = 124;
            tempVar[6, 5, 3] = 122.6F;
            tempVar[6, 5, 4] = 125.4F;
            tempVar[6, 5, 5] = 126.1F;
            tempVar[6, 6, 0] = 4.1F;
            tempVar[6, 6, 1] = 114.5F;
            tempVar[6, 6, 2] = 110.7F;
            tempVar[6, 6, 3] = 109.7F;
            tempVar[6, 6, 4] = 112.1F;
            tempVar[6, 6, 5] = 112.6F;
            tempVar[6, 7, 0] = 6;
            tempVar[6, 7, 1] = 104.9F;
            tempVar[6, 7, 2] = 103.2F;
            tempVar[6, 7, 3] = 101.1F;
            tempVar[6, 7, 4] = 102.7F;
            tempVar[6, 7, 5] = 101.7F;
            tempVar[6, 8, 0] = 7.9F;
            tempVar[6, 8, 1] = 103.3F;
            tempVar[6, 8, 2] = 101.7F;
            tempVar[6, 8, 3] = 99.5F;
            tempVar[6, 8, 4] = 101.1F;
            tempVar[6, 8, 5] = 100.1F;
            tempVar[6, 9, 0] = 9.8F;
            tempVar[6, 9, 1] = 102.3F;
            tempVar[6, 9, 2] = 100.7F;
            tempVar[6, 9, 3] = 98.6F;
            tempVar[6, 9, 4] = 100.2F;
            tempVar[6, 9, 5] = 99.2F;
            tempVar[6, 10, 0] = 11.8F;
            tempVar[6, 10, 1] = 101.6F;
            tempVar[6, 10, 2] = 100.1F;
            tempVar[6, 10, 3] = 98;
            tempVar[6, 10, 4] = 99.5F;
            tempVar[6, 10, 5] = 98.6F;
            // Slice 7, load 120.
            tempVar[7, 0, 0] = 120;
            tempVar[7, 0, 1] = 16;
            tempVar[7, 0, 2] = 18;
            tempVar[7, 0, 3] = 20;
            tempVar[7, 0, 4] = 22;
            tempVar[7, 0, 5] = 24;
            tempVar[7, 1, 0] = -7.6F;
            tempVar[7, 1, 1] = 178.2F;
            tempVar[7, 1, 2] = 179.1F;
            tempVar[7, 1, 3] = 179.2F;
            tempVar[7, 1, 4] = 181.2F;
            tempVar[7, 1, 5] = 180.1F;
            tempVar[7, 2, 0] = -5.6F;
            tempVar[7, 2, 1] = 178.2F;
            tempVar[7, 2, 2] = 179.1F;
            tempVar[7, 2, 3] = 179.2F;
            tempVar[7, 2, 4] = 181.2F;
            tempVar[7, 2, 5] = 180.1F;
            tempVar[7, 3, 0] = -3.7F;
            tempVar[7, 3, 1] = 178.2F;
            tempVar[7, 3, 2] = 179.1F;
            tempVar[7, 3, 3] = 179.2F;
            tempVar[7, 3, 4] = 181.2F;
            tempVar[7, 3, 5] = 180.1F;
            tempVar[7, 4, 0] = -0.7F;
            tempVar[7, 4, 1] = 149.8F;
            tempVar[7, 4, 2] = 145;
            tempVar[7, 4, 3] = 143.2F;
            tempVar[7, 4, 4] = 146.1F;
            tempVar[7, 4, 5] = 145.7F;
            tempVar[7, 5, 0] = 2.2F;
            tempVar[7, 5, 1] = 129.4F;
            tempVar[7, 5, 2] = 127.3F;
            tempVar[7, 5, 3] = 124.9F;
            tempVar[7, 5, 4] = 127.7F;
            tempVar[7, 5, 5] = 128.3F;
            tempVar[7, 6, 0] = 4.1F;
            tempVar[7, 6, 1] = 116.6F;
            tempVar[7, 6, 2] = 113.9F;
            tempVar[7, 6, 3] = 111.8F;
            tempVar[7, 6, 4] = 114.5F;
            tempVar[7, 6, 5] = 117;
            tempVar[7, 7, 0] = 6;
            tempVar[7, 7, 1] = 106.8F;
            tempVar[7, 7, 2] = 105.1F;
            tempVar[7, 7, 3] = 102.9F;
            tempVar[7, 7, 4] = 104.6F;
            tempVar[7, 7, 5] = 103.5F;
            tempVar[7, 8, 0] = 7.9F;
            tempVar[7, 8, 1] = 105.2F;
            tempVar[7, 8, 2] = 103.5F;
            tempVar[7, 8, 3] = 101.3F;
            tempVar[7, 8, 4] = 102.9F;
            tempVar[7, 8, 5] = 101.9F;
            tempVar[7, 9, 0] = 9.8F;
            tempVar[7, 9, 1] = 104.2F;
            tempVar[7, 9, 2] = 102.5F;
            tempVar[7, 9, 3] = 100.3F;
            tempVar[7, 9, 4] = 102;
            tempVar[7, 9, 5] = 101;
            tempVar[7, 10, 0] = 11.8F;
            tempVar[7, 10, 1] = 103.4F;
            tempVar[7, 10, 2] = 101.9F;
            tempVar[7, 10, 3] = 99.7F;
            tempVar[7, 10, 4] = 101.3F;
            tempVar[7, 10, 5] = 100.3F;
            // Slice 8, load 130, the highest load in the table. Nothing here lies above it, so any
            // request past 130 has no slice beyond this one to blend towards.
            tempVar[8, 0, 0] = 130;
            tempVar[8, 0, 1] = 16;
            tempVar[8, 0, 2] = 18;
            tempVar[8, 0, 3] = 20;
            tempVar[8, 0, 4] = 22;
            tempVar[8, 0, 5] = 24;
            // At load 130 the coldest rows rise with indoor temperature (179.1 up to 183.2), which
            // is the reverse of the trend seen at load 50.
            tempVar[8, 1, 0] = -7.6F;
            tempVar[8, 1, 1] = 179.1F;
            tempVar[8, 1, 2] = 179.2F;
            tempVar[8, 1, 3] = 179.2F;
            tempVar[8, 1, 4] = 181.2F;
            tempVar[8, 1, 5] = 183.2F;
            tempVar[8, 2, 0] = -5.6F;
            tempVar[8, 2, 1] = 179.1F;
            tempVar[8, 2, 2] = 179.2F;
            tempVar[8, 2, 3] = 179.2F;
            tempVar[8, 2, 4] = 181.2F;
            tempVar[8, 2, 5] = 183.2F;
            tempVar[8, 3, 0] = -3.7F;
            tempVar[8, 3, 1] = 179.1F;
            tempVar[8, 3, 2] = 179.2F;
            tempVar[8, 3, 3] = 179.2F;
            tempVar[8, 3, 4] = 181.2F;
            tempVar[8, 3, 5] = 183.2F;
            tempVar[8, 4, 0] = -0.7F;
            tempVar[8, 4, 1] = 150.5F;
            tempVar[8, 4, 2] = 146.5F;
            tempVar[8, 4, 3] = 144.4F;
            tempVar[8, 4, 4] = 148.1F;
            tempVar[8, 4, 5] = 148.2F;
            tempVar[8, 5, 0] = 2.2F;
            tempVar[8, 5, 1] = 131.7F;
            tempVar[8, 5, 2] = 129.6F;
            tempVar[8, 5, 3] = 125.9F;
            tempVar[8, 5, 4] = 129.2F;
            tempVar[8, 5, 5] = 130.6F;
            tempVar[8, 6, 0] = 4.1F;
            tempVar[8, 6, 1] = 118.5F;
            tempVar[8, 6, 2] = 116.1F;
            tempVar[8, 6, 3] = 112.6F;
            tempVar[8, 6, 4] = 115.8F;
            tempVar[8, 6, 5] = 119.4F;
            tempVar[8, 7, 0] = 6;
            tempVar[8, 7, 1] = 107.7F;
            tempVar[8, 7, 2] = 105.9F;
            tempVar[8, 7, 3] = 103.8F;
            tempVar[8, 7, 4] = 105.4F;
            tempVar[8, 7, 5] = 104.4F;
            tempVar[8, 8, 0] = 7.9F;
            tempVar[8, 8, 1] = 106;
            tempVar[8, 8, 2] = 104.4F;
            tempVar[8, 8, 3] = 102.1F;
            tempVar[8, 8, 4] = 103.8F;
            tempVar[8, 8, 5] = 102.7F;
            tempVar[8, 9, 0] = 9.8F;
            tempVar[8, 9, 1] = 105;
            tempVar[8, 9, 2] = 103.3F;
            tempVar[8, 9, 3] = 101.2F;
            tempVar[8, 9, 4] = 102.8F;
            tempVar[8, 9, 5] = 101.8F;
            tempVar[8, 10, 0] = 11.8F;
            tempVar[8, 10, 1] = 104.3F;
            tempVar[8, 10, 2] = 102.7F;
            tempVar[8, 10, 3] = 100.5F;
            tempVar[8, 10, 4] = 102.1F;
            tempVar[8, 10, 5] = 101.2F;

            // Data is assigned only after all 594 cells are set, so it never refers to a partly
            // filled array while the constructor runs.
            this.Data = tempVar;
        }
    }
}
