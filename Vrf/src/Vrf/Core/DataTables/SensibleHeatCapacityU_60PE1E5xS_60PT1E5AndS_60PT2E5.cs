/*
 * Builds two fixed numeric lookup grids, one per class, each filled in its constructor and handed
 * to the TableBase base through the Comment and Data members. Both grids share one layout: the
 * first index picks a slice, the cell [slice, 0, 0] holds that slice's key, row 0 holds five
 * column header values in positions 1 to 5, and column 0 of rows 1 to 3 holds three row header
 * values. That leaves a 3 by 5 body of figures per slice. The two classes repeat the same keys and
 * headers and differ only in body figures.
 */
namespace Vrf.Core.DataTables
{
    #region SensibleHeatCapacityU_60PE1E5xS_60PT1E5
    /// <summary>
    /// Grid whose slice keys run 23, 25, 27, 29, 32, with column headers 25, 30, 35, 40, 46 and row
    /// headers 16, 19, 22 repeated in every slice.
    /// </summary>
    internal class SensibleHeatCapacityU_60PE1E5xS_60PT1E5 : TableBase
    {
        public SensibleHeatCapacityU_60PE1E5xS_60PT1E5()
        {
            // Records which source document the figures were taken from; it is plain text and
            // plays no part in the grid values.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Dimensions are 5 slices, 4 rows and 6 columns, because row 0 and column 0 are taken
            // by headers. Every cell is assigned below, so no element stays null even though the
            // element type allows it.
            var valueList = new float?[5, 4, 6];

            // Slice 0: position 0 is the slice key 23, and positions 1 to 5 are the column headers
            // shared by all rows of this slice.
            valueList[0, 0, 0] = 23.0F;
            valueList[0, 0, 1] = 25.0F;
            valueList[0, 0, 2] = 30.0F;
            valueList[0, 0, 3] = 35.0F;
            valueList[0, 0, 4] = 40.0F;
            valueList[0, 0, 5] = 46.0F;

            // Each body row starts with its row header in column 0, followed by the five figures
            // that line up with the column headers above. Here row header 16 pairs with column
            // header 25 to give 5.5.
            valueList[0, 1, 0] = 16.0F;
            valueList[0, 1, 1] = 5.5F;
            valueList[0, 1, 2] = 5.5F;
            valueList[0, 1, 3] = 5.4F;
            valueList[0, 1, 4] = 5.2F;
            valueList[0, 1, 5] = 5.0F;

            valueList[0, 2, 0] = 19.0F;
            valueList[0, 2, 1] = 4.1F;
            valueList[0, 2, 2] = 4.0F;
            valueList[0, 2, 3] = 3.9F;
            valueList[0, 2, 4] = 3.8F;
            valueList[0, 2, 5] = 3.7F;

            valueList[0, 3, 0] = 22.0F;
            valueList[0, 3, 1] = 2.7F;
            valueList[0, 3, 2] = 2.6F;
            valueList[0, 3, 3] = 2.5F;
            valueList[0, 3, 4] = 2.4F;
            valueList[0, 3, 5] = 2.3F;

            // Slice 1 keeps the same column and row headers as slice 0 and changes only the key to
            // 25 and the figures.
            valueList[1, 0, 0] = 25.0F;
            valueList[1, 0, 1] = 25.0F;
            valueList[1, 0, 2] = 30.0F;
            valueList[1, 0, 3] = 35.0F;
            valueList[1, 0, 4] = 40.0F;
            valueList[1, 0, 5] = 46.0F;

            valueList[1, 1, 0] = 16.0F;
            valueList[1, 1, 1] = 6.4F;
            valueList[1, 1, 2] = 6.3F;
            valueList[1, 1, 3] = 6.2F;
            valueList[1, 1, 4] = 6.0F;
            valueList[1, 1, 5] = 5.8F;

            valueList[1, 2, 0] = 19.0F;
            valueList[1, 2, 1] = 4.8F;
            valueList[1, 2, 2] = 4.8F;
            valueList[1, 2, 3] = 4.7F;
            valueList[1, 2, 4] = 4.6F;
            valueList[1, 2, 5] = 4.5F;

            valueList[1, 3, 0] = 22.0F;
            valueList[1, 3, 1] = 3.5F;
            valueList[1, 3, 2] = 3.4F;
            valueList[1, 3, 3] = 3.3F;
            valueList[1, 3, 4] = 3.2F;
            valueList[1, 3, 5] = 3.1F;

            // Worked lookup: slice key 27, row header 19 and column header 35 land on [2, 2, 3],
            // which holds 5.4.
            valueList[2, 0, 0] = 27.0F;
            valueList[2, 0, 1] = 25.0F;
            valueList[2, 0, 2] = 30.0F;
            valueList[2, 0, 3] = 35.0F;
            valueList[2, 0, 4] = 40.0F;
            valueList[2, 0, 5] = 46.0F;

            valueList[2, 1, 0] = 16.0F;
            valueList[2, 1, 1] = 7.2F;
            valueList[2, 1, 2] = 7.0F;
            valueList[2, 1, 3] = 6.8F;
            valueList[2, 1, 4] = 6.6F;
            valueList[2, 1, 5] = 6.2F;

            valueList[2, 2, 0] = 19.0F;
            valueList[2, 2, 1] = 5.6F;
            valueList[2, 2, 2] = 5.5F;
            valueList[2, 2, 3] = 5.4F;
            valueList[2, 2, 4] = 5.4F;
            valueList[2, 2, 5] = 5.3F;

            valueList[2, 3, 0] = 22.0F;
            valueList[2, 3, 1] = 4.2F;
            valueList[2, 3, 2] = 4.3F;
            valueList[2, 3, 3] = 4.1F;
            valueList[2, 3, 4] = 4.0F;
            valueList[2, 3, 5] = 3.8F;

            // From this slice on, row 1 repeats slice 2's row 1 exactly (7.2 down to 6.2), so
            // those figures no longer change with the slice key.
            valueList[3, 0, 0] = 29.0F;
            valueList[3, 0, 1] = 25.0F;
            valueList[3, 0, 2] = 30.0F;
            valueList[3, 0, 3] = 35.0F;
            valueList[3, 0, 4] = 40.0F;
            valueList[3, 0, 5] = 46.0F;

            valueList[3, 1, 0] = 16.0F;
            valueList[3, 1, 1] = 7.2F;
            valueList[3, 1, 2] = 7.0F;
            valueList[3, 1, 3] = 6.8F;
            valueList[3, 1, 4] = 6.6F;
            valueList[3, 1, 5] = 6.2F;

            valueList[3, 2, 0] = 19.0F;
            valueList[3, 2, 1] = 6.4F;
            valueList[3, 2, 2] = 6.4F;
            valueList[3, 2, 3] = 6.3F;
            valueList[3, 2, 4] = 6.2F;
            valueList[3, 2, 5] = 6.0F;

            valueList[3, 3, 0] = 22.0F;
            valueList[3, 3, 1] = 5.1F;
            valueList[3, 3, 2] = 5.0F;
            valueList[3, 3, 3] = 4.9F;
            valueList[3, 3, 4] = 4.7F;
            valueList[3, 3, 5] = 4.7F;

            // Slice 4 (key 32) has a body identical to slice 3; only the key in [4, 0, 0] differs.
            valueList[4, 0, 0] = 32.0F;
            valueList[4, 0, 1] = 25.0F;
            valueList[4, 0, 2] = 30.0F;
            valueList[4, 0, 3] = 35.0F;
            valueList[4, 0, 4] = 40.0F;
            valueList[4, 0, 5] = 46.0F;

            valueList[4, 1, 0] = 16.0F;
            valueList[4, 1, 1] = 7.2F;
            valueList[4, 1, 2] = 7.0F;
            valueList[4, 1, 3] = 6.8F;
            valueList[4, 1, 4] = 6.6F;
            valueList[4, 1, 5] = 6.2F;

            valueList[4, 2, 0] = 19.0F;
            valueList[4, 2, 1] = 6.4F;
            valueList[4, 2, 2] = 6.4F;
            valueList[4, 2, 3] = 6.3F;
            valueList[4, 2, 4] = 6.2F;
            valueList[4, 2, 5] = 6.0F;

            valueList[4, 3, 0] = 22.0F;
            valueList[4, 3, 1] = 5.1F;
            valueList[4, 3, 2] = 5.0F;
            valueList[4, 3, 3] = 4.9F;
            valueList[4, 3, 4] = 4.7F;
            valueList[4, 3, 5] = 4.7F;

            // Hands the finished grid to the base class. It is assigned once, after every cell is
            // filled, so the base class never sees a partly built grid from this constructor.
            Data = valueList;
        }
    }
    #endregion


    #region SensibleHeatCapacityU_60PE1E5xS_60PT2E5
    /// <summary>
    /// Second grid with the same keys, headers and dimensions as the first class. Most body figures
    /// are equal to or slightly above the first table's, for example 5.7 against 5.5 at [0, 1, 1].
    /// </summary>
    internal class SensibleHeatCapacityU_60PE1E5xS_60PT2E5 : TableBase
    {
        public SensibleHeatCapacityU_60PE1E5xS_60PT2E5()
        {
            // Same source label as the first table, since both grids come from one document.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Same 5 by 4 by 6 shape, so a given index triple addresses the same key and header
            // combination in both tables.
            var valueList = new float?[5, 4, 6];

            // Slice 0 header row: key 23 at position 0 and column headers 25 through 46 at
            // positions 1 to 5, matching the first class.
            valueList[0, 0, 0] = 23.0F;
            valueList[0, 0, 1] = 25.0F;
            valueList[0, 0, 2] = 30.0F;
            valueList[0, 0, 3] = 35.0F;
            valueList[0, 0, 4] = 40.0F;
            valueList[0, 0, 5] = 46.0F;

            // Body row for row header 16. Figures fall as the column header rises, from 5.7 at 25
            // to 5.2 at 46.
            valueList[0, 1, 0] = 16.0F;
            valueList[0, 1, 1] = 5.7F;
            valueList[0, 1, 2] = 5.6F;
            valueList[0, 1, 3] = 5.5F;
            valueList[0, 1, 4] = 5.3F;
            valueList[0, 1, 5] = 5.2F;

            valueList[0, 2, 0] = 19.0F;
            valueList[0, 2, 1] = 4.2F;
            valueList[0, 2, 2] = 4.1F;
            valueList[0, 2, 3] = 4.0F;
            valueList[0, 2, 4] = 3.9F;
            valueList[0, 2, 5] = 3.8F;

            valueList[0, 3, 0] = 22.0F;
            valueList[0, 3, 1] = 2.8F;
            valueList[0, 3, 2] = 2.7F;
            valueList[0, 3, 3] = 2.6F;
            valueList[0, 3, 4] = 2.4F;
            valueList[0, 3, 5] = 2.3F;

            valueList[1, 0, 0] = 25.0F;
            valueList[1, 0, 1] = 25.0F;
            valueList[1, 0, 2] = 30.0F;
            valueList[1, 0, 3] = 35.0F;
            valueList[1, 0, 4] = 40.0F;
            valueList[1, 0, 5] = 46.0F;

            valueList[1, 1, 0] = 16.0F;
            valueList[1, 1, 1] = 6.5F;
            valueList[1, 1, 2] = 6.5F;
            valueList[1, 1, 3] = 6.4F;
            valueList[1, 1, 4] = 6.2F;
            valueList[1, 1, 5] = 6.0F;

            // Not strictly falling: 5.0 at column 2 sits above 4.9 at column 1, so code reading
            // this row cannot assume a monotone order.
            valueList[1, 2, 0] = 19.0F;
            valueList[1, 2, 1] = 4.9F;
            valueList[1, 2, 2] = 5.0F;
            valueList[1, 2, 3] = 4.9F;
            valueList[1, 2, 4] = 4.7F;
            valueList[1, 2, 5] = 4.6F;

            valueList[1, 3, 0] = 22.0F;
            valueList[1, 3, 1] = 3.6F;
            valueList[1, 3, 2] = 3.5F;
            valueList[1, 3, 3] = 3.4F;
            valueList[1, 3, 4] = 3.3F;
            valueList[1, 3, 5] = 3.2F;

            valueList[2, 0, 0] = 27.0F;
            valueList[2, 0, 1] = 25.0F;
            valueList[2, 0, 2] = 30.0F;
            valueList[2, 0, 3] = 35.0F;
            valueList[2, 0, 4] = 40.0F;
            valueList[2, 0, 5] = 46.0F;

            // This row equals the same row in the first class (7.2 to 6.2) and repeats unchanged
            // in slices 3 and 4.
            valueList[2, 1, 0] = 16.0F;
            valueList[2, 1, 1] = 7.2F;
            valueList[2, 1, 2] = 7.0F;
            valueList[2, 1, 3] = 6.8F;
            valueList[2, 1, 4] = 6.6F;
            valueList[2, 1, 5] = 6.2F;

            valueList[2, 2, 0] = 19.0F;
            valueList[2, 2, 1] = 5.8F;
            valueList[2, 2, 2] = 5.7F;
            valueList[2, 2, 3] = 5.6F;
            valueList[2, 2, 4] = 5.5F;
            valueList[2, 2, 5] = 5.5F;

            valueList[2, 3, 0] = 22.0F;
            valueList[2, 3, 1] = 4.4F;
            valueList[2, 3, 2] = 4.4F;
            valueList[2, 3, 3] = 4.2F;
            valueList[2, 3, 4] = 4.1F;
            valueList[2, 3, 5] = 3.9F;

            valueList[3, 0, 0] = 29.0F;
            valueList[3, 0, 1] = 25.0F;
            valueList[3, 0, 2] = 30.0F;
            valueList[3, 0, 3] = 35.0F;
            valueList[3, 0, 4] = 40.0F;
            valueList[3, 0, 5] = 46.0F;

            valueList[3, 1, 0] = 16.0F;
            valueList[3, 1, 1] = 7.2F;
            valueList[3, 1, 2] = 7.0F;
            valueList[3, 1, 3] = 6.8F;
            valueList[3, 1, 4] = 6.6F;
            valueList[3, 1, 5] = 6.2F;

            valueList[3, 2, 0] = 19.0F;
            valueList[3, 2, 1] = 6.6F;
            valueList[3, 2, 2] = 6.5F;
            valueList[3, 2, 3] = 6.4F;
            valueList[3, 2, 4] = 6.4F;
            valueList[3, 2, 5] = 6.2F;

            valueList[3, 3, 0] = 22.0F;
            valueList[3, 3, 1] = 5.2F;
            valueList[3, 3, 2] = 5.1F;
            valueList[3, 3, 3] = 5.0F;
            valueList[3, 3, 4] = 4.9F;
            valueList[3, 3, 5] = 4.8F;

            // As in the first class, slice 4 (key 32) copies slice 3's body; only the key differs.
            valueList[4, 0, 0] = 32.0F;
            valueList[4, 0, 1] = 25.0F;
            valueList[4, 0, 2] = 30.0F;
            valueList[4, 0, 3] = 35.0F;
            valueList[4, 0, 4] = 40.0F;
            valueList[4, 0, 5] = 46.0F;

            valueList[4, 1, 0] = 16.0F;
            valueList[4, 1, 1] = 7.2F;
            valueList[4, 1, 2] = 7.0F;
            valueList[4, 1, 3] = 6.8F;
            valueList[4, 1, 4] = 6.6F;
            valueList[4, 1, 5] = 6.2F;

            valueList[4, 2, 0] = 19.0F;
            valueList[4, 2, 1] = 6.6F;
            valueList[4, 2, 2] = 6.5F;
            valueList[4, 2, 3] = 6.4F;
            valueList[4, 2, 4] = 6.4F;
            valueList[4, 2, 5] = 6.2F;

            valueList[4, 3, 0] = 22.0F;
            valueList[4, 3, 1] = 5.2F;
            valueList[4, 3, 2] = 5.1F;
            valueList[4, 3, 3] = 5.0F;
            valueList[4, 3, 4] = 4.9F;
            valueList[4, 3, 5] = 4.8F;

            // Stores the completed grid on the base class once every cell, including all headers,
            // has been set.
            Data = valueList;
        }
    }
    #endregion

}
