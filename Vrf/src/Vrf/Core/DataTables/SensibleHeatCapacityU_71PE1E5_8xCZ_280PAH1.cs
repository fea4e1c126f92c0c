/*
 * Builds a fixed three-dimensional lookup table of nullable floats and hands it to the TableBase
 * base class. The first index is a ModeMode value, the second a row and the third a column. Within
 * each mode, row 0 and column 0 act as keys around a 3 by 5 grid of figures. The constructor is
 * the only code here: it writes every cell, records a source note in Comment, then stores the
 * array in Data. Nothing in this class reads the array back, so how lookups interpolate or clamp
 * is decided outside it.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds nothing to TableBase but a constructor, so every value is fixed when an instance is
    /// created, and changing a figure means editing the literals below.
    /// </summary>
    internal class SensibleHeatCapacityU_71PE1E5_8xCZ_280PAH1 : TableBase
	{
	    /// <summary>
	    /// Fills a local array first and assigns Data only once at the end, so this constructor
	    /// never places a partly filled array in Data.
	    /// </summary>
	    public SensibleHeatCapacityU_71PE1E5_8xCZ_280PAH1()
	    {
            // Holds only the name of the document the figures were copied from; it plays no part
            // in indexing or lookup.
            this.Comment = @"FROM FILE SM830211-05_captables.pdf";

	        // The dimensions are mode (5), row (4) and column (6), giving 120 cells that all start
	        // as null, and the blocks below assign all 120. No cell stays null as long as the five
	        // ModeMode members cast to distinct values from 0 to 4. A member that casts outside
	        // 0..4 throws IndexOutOfRangeException at run time, and two members sharing a value
	        // let the later block overwrite the earlier one.
	        var data = new float?[5, 4, 6];

            // Row 0 of each block is a header. Column 0 holds a per-mode value (23 here, then 25,
            // 27, 29 and 32 in the later blocks), while columns 1 to 5 hold 25, 30, 35, 40 and 46
            // in every mode.
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 0] = 23.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 1] = 25.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 2] = 30.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 3] = 35.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 4] = 40.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 5] = 46.0f;

            // Rows 1 to 3 carry their own key in column 0 (16, 19 and 22 in every mode), followed
            // by five figures lined up under the header columns; in this row they run from 6.3
            // down to 5.5 as the column index rises.
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 0] = 16.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 1] = 6.3f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 2] = 6.2f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 3] = 6.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 4] = 5.9f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 5] = 5.5f;

            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 0] = 19.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 1] = 4.6f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 2] = 4.5f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 3] = 4.4f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 4] = 4.3f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 5] = 3.9f;

            // Figures fall both along a row and from one row to the next, so row 3 holds the
            // smallest values of the block, 3.0 down to 2.3.
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 0] = 22.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 1] = 3.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 2] = 2.9f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 3] = 2.8f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 4] = 2.6f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 5] = 2.3f;



            // To read a figure, pick the row by its column-0 key and the column by its row-0 key.
            // For example, row key 19.0 and column key 35.0 select data[Cooling, 2, 3], which is
            // 5.3.
            data[(int)ModeMode.Cooling, 0, 0] = 25.0f;
            data[(int)ModeMode.Cooling, 0, 1] = 25.0f;
            data[(int)ModeMode.Cooling, 0, 2] = 30.0f;
            data[(int)ModeMode.Cooling, 0, 3] = 35.0f;
            data[(int)ModeMode.Cooling, 0, 4] = 40.0f;
            data[(int)ModeMode.Cooling, 0, 5] = 46.0f;

            data[(int)ModeMode.Cooling, 1, 0] = 16.0f;
            data[(int)ModeMode.Cooling, 1, 1] = 7.2f;
            data[(int)ModeMode.Cooling, 1, 2] = 7.1f;
            data[(int)ModeMode.Cooling, 1, 3] = 7.0f;
            data[(int)ModeMode.Cooling, 1, 4] = 6.8f;
            data[(int)ModeMode.Cooling, 1, 5] = 6.3f;

            data[(int)ModeMode.Cooling, 2, 0] = 19.0f;
            data[(int)ModeMode.Cooling, 2, 1] = 5.6f;
            data[(int)ModeMode.Cooling, 2, 2] = 5.5f;
            data[(int)ModeMode.Cooling, 2, 3] = 5.3f;
            data[(int)ModeMode.Cooling, 2, 4] = 5.1f;
            data[(int)ModeMode.Cooling, 2, 5] = 4.8f;

            data[(int)ModeMode.Cooling, 3, 0] = 22.0f;
            data[(int)ModeMode.Cooling, 3, 1] = 3.9f;
            data[(int)ModeMode.Cooling, 3, 2] = 3.8f;
            data[(int)ModeMode.Cooling, 3, 3] = 3.7f;
            data[(int)ModeMode.Cooling, 3, 4] = 3.5f;
            data[(int)ModeMode.Cooling, 3, 5] = 3.2f;



            // Fan row 1 repeats the Heating and DryOperation row 1 figures exactly (8.1 down to
            // 6.3), while Fan rows 2 and 3 are lower than theirs.
            data[(int)ModeMode.Fan, 0, 0] = 27.0f;
            data[(int)ModeMode.Fan, 0, 1] = 25.0f;
            data[(int)ModeMode.Fan, 0, 2] = 30.0f;
            data[(int)ModeMode.Fan, 0, 3] = 35.0f;
            data[(int)ModeMode.Fan, 0, 4] = 40.0f;
            data[(int)ModeMode.Fan, 0, 5] = 46.0f;

            data[(int)ModeMode.Fan, 1, 0] = 16.0f;
            data[(int)ModeMode.Fan, 1, 1] = 8.1f;
            data[(int)ModeMode.Fan, 1, 2] = 7.9f;
            data[(int)ModeMode.Fan, 1, 3] = 7.6f;
            data[(int)ModeMode.Fan, 1, 4] = 7.2f;
            data[(int)ModeMode.Fan, 1, 5] = 6.3f;

            data[(int)ModeMode.Fan, 2, 0] = 19.0f;
            data[(int)ModeMode.Fan, 2, 1] = 6.5f;
            // Values along a row only fall or stay equal: 6.5 appears twice here, so code relying
            // on strictly decreasing rows would not hold for this table.
            data[(int)ModeMode.Fan, 2, 2] = 6.5f;
            data[(int)ModeMode.Fan, 2, 3] = 6.3f;
            data[(int)ModeMode.Fan, 2, 4] = 6.0f;
            data[(int)ModeMode.Fan, 2, 5] = 5.8f;

            data[(int)ModeMode.Fan, 3, 0] = 22.0f;
            data[(int)ModeMode.Fan, 3, 1] = 4.8f;
            data[(int)ModeMode.Fan, 3, 2] = 4.7f;
            data[(int)ModeMode.Fan, 3, 3] = 4.6f;
            data[(int)ModeMode.Fan, 3, 4] = 4.4f;
            data[(int)ModeMode.Fan, 3, 5] = 4.1f;



            // The Heating and DryOperation blocks match in every cell except header cell [0, 0]
            // (29 against 32), so an edit to one should be checked against the other.
            data[(int)ModeMode.Heating, 0, 0] = 29.0f;
            data[(int)ModeMode.Heating, 0, 1] = 25.0f;
            data[(int)ModeMode.Heating, 0, 2] = 30.0f;
            data[(int)ModeMode.Heating, 0, 3] = 35.0f;
            data[(int)ModeMode.Heating, 0, 4] = 40.0f;
            data[(int)ModeMode.Heating, 0, 5] = 46.0f;

            data[(int)ModeMode.Heating, 1, 0] = 16.0f;
            data[(int)ModeMode.Heating, 1, 1] = 8.1f;
            data[(int)ModeMode.Heating, 1, 2] = 7.9f;
            data[(int)ModeMode.Heating, 1, 3] = 7.6f;
            data[(int)ModeMode.Heating, 1, 4] = 7.2f;
            data[(int)ModeMode.Heating, 1, 5] = 6.3f;

            data[(int)ModeMode.Heating, 2, 0] = 19.0f;
            data[(int)ModeMode.Heating, 2, 1] = 7.5f;
            data[(int)ModeMode.Heating, 2, 2] = 7.4f;
            data[(int)ModeMode.Heating, 2, 3] = 7.2f;
            data[(int)ModeMode.Heating, 2, 4] = 7.1f;
            data[(int)ModeMode.Heating, 2, 5] = 6.6f;

            data[(int)ModeMode.Heating, 3, 0] = 22.0f;
            data[(int)ModeMode.Heating, 3, 1] = 5.9f;
            data[(int)ModeMode.Heating, 3, 2] = 5.6f;
            data[(int)ModeMode.Heating, 3, 3] = 5.5f;
            data[(int)ModeMode.Heating, 3, 4] = 5.4f;
            data[(int)ModeMode.Heating, 3, 5] = 5.1f;



            // DryOperation has the largest header-cell value of the five blocks, 32.0; the rest of
            // its cells repeat the Heating block.
            data[(int)ModeMode.DryOperation, 0, 0] = 32.0f;
            data[(int)ModeMode.DryOperation, 0, 1] = 25.0f;
            data[(int)ModeMode.DryOperation, 0, 2] = 30.0f;
            data[(int)ModeMode.DryOperation, 0, 3] = 35.0f;
            data[(int)ModeMode.DryOperation, 0, 4] = 40.0f;
            data[(int)ModeMode.DryOperation, 0, 5] = 46.0f;

            data[(int)ModeMode.DryOperation, 1, 0] = 16.0f;
            data[(int)ModeMode.DryOperation, 1, 1] = 8.1f;
            data[(int)ModeMode.DryOperation, 1, 2] = 7.9f;
            data[(int)ModeMode.DryOperation, 1, 3] = 7.6f;
            data[(int)ModeMode.DryOperation, 1, 4] = 7.2f;
            data[(int)ModeMode.DryOperation, 1, 5] = 6.3f;

            data[(int)ModeMode.DryOperation, 2, 0] = 19.0f;
            data[(int)ModeMode.DryOperation, 2, 1] = 7.5f;
            data[(int)ModeMode.DryOperation, 2, 2] = 7.4f;
            data[(int)ModeMode.DryOperation, 2, 3] = 7.2f;
            data[(int)ModeMode.DryOperation, 2, 4] = 7.1f;
            data[(int)ModeMode.DryOperation, 2, 5] = 6.6f;

            data[(int)ModeMode.DryOperation, 3, 0] = 22.0f;
            data[(int)ModeMode.DryOperation, 3, 1] = 5.9f;
            data[(int)ModeMode.DryOperation, 3, 2] = 5.6f;
            data[(int)ModeMode.DryOperation, 3, 3] = 5.5f;
            data[(int)ModeMode.DryOperation, 3, 4] = 5.4f;
            data[(int)ModeMode.DryOperation, 3, 5] = 5.1f;

            // This is the only place the constructor sets Data, so it must stay after every cell
            // assignment above.
            this.Data = data;
        }
    }
}
