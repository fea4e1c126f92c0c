/*
 * Builds a fixed lookup table with the same 5 by 4 by 6 layout as the other SensibleHeatCapacity
 * class in this namespace: one block per ModeMode value, each with a header row and a key column
 * around a 3 by 5 grid of figures. The constructor writes every cell, records a source note in
 * Comment, then passes the array to TableBase through Data. The header rows and keys match the
 * other class, while several grid figures differ; for example, Cooling row 1 column 1 is 8.1 here
 * against 7.2 there.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Carries only a constructor on top of TableBase, so its figures exist only as the literals
    /// below and are set once per instance.
    /// </summary>
    internal class SensibleHeatCapacityU_71PE1E5_8xS_36PF1E5x2 : TableBase
	{
	    /// <summary>
	    /// Everything is built in a local array and handed over in one assignment at the end, so
	    /// Data never points at a partly filled table from within this constructor.
	    /// </summary>
	    public SensibleHeatCapacityU_71PE1E5_8xS_36PF1E5x2()
	    {
            // Names the source document for the figures; nothing here parses or checks it.
            this.Comment = @"FROM FILE SM830211-05_captables.pdf";

	        // Has 120 cells (5 modes by 4 rows by 6 columns), all null until assigned, and the 24
	        // assignments per mode below cover all of them. The five ModeMode casts must fall in
	        // 0..4 and differ from one another, or an assignment throws IndexOutOfRangeException
	        // or overwrites another block.
	        var data = new float?[5, 4, 6];

            // Header row: cell [0, 0] is a per-mode value that differs between blocks, while
            // columns 1 to 5 repeat the keys 25, 30, 35, 40 and 46 in every block.
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 0] = 23.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 1] = 25.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 2] = 30.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 3] = 35.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 4] = 40.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 0, 5] = 46.0f;

            // Column 0 of rows 1 to 3 is the row key (16, 19, 22); the five figures that follow
            // line up under the header keys, here 7.1 falling to 6.3.
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 0] = 16.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 1] = 7.1f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 2] = 7.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 3] = 6.9f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 4] = 6.6f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 1, 5] = 6.3f;

            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 0] = 19.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 1] = 5.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 2] = 4.9f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 3] = 4.8f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 4] = 4.6f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 2, 5] = 4.3f;

            // This row equals the same row in the other SensibleHeatCapacity class (3.0 down to
            // 2.3), although rows 1 and 2 of this block are higher than there.
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 0] = 22.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 1] = 3.0f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 2] = 2.9f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 3] = 2.8f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 4] = 2.6f;
            data[(int)ModeMode.AutomaticTemperatureSetting, 3, 5] = 2.3f;



            // Worked lookup: row key 19.0 with column key 35.0 selects data[Cooling, 2, 3], which
            // is 6.0 here.
            data[(int)ModeMode.Cooling, 0, 0] = 25.0f;
            data[(int)ModeMode.Cooling, 0, 1] = 25.0f;
            data[(int)ModeMode.Cooling, 0, 2] = 30.0f;
            data[(int)ModeMode.Cooling, 0, 3] = 35.0f;
            data[(int)ModeMode.Cooling, 0, 4] = 40.0f;
            data[(int)ModeMode.Cooling, 0, 5] = 46.0f;

            // Cooling row 1 carries the same five figures, 8.1 down to 6.3, as row 1 of the Fan,
            // Heating and DryOperation blocks.
            data[(int)ModeMode.Cooling, 1, 0] = 16.0f;
            data[(int)ModeMode.Cooling, 1, 1] = 8.1f;
            data[(int)ModeMode.Cooling, 1, 2] = 7.9f;
            data[(int)ModeMode.Cooling, 1, 3] = 7.6f;
            data[(int)ModeMode.Cooling, 1, 4] = 7.2f;
            data[(int)ModeMode.Cooling, 1, 5] = 6.3f;

            data[(int)ModeMode.Cooling, 2, 0] = 19.0f;
            data[(int)ModeMode.Cooling, 2, 1] = 6.2f;
            data[(int)ModeMode.Cooling, 2, 2] = 6.1f;
            data[(int)ModeMode.Cooling, 2, 3] = 6.0f;
            data[(int)ModeMode.Cooling, 2, 4] = 5.8f;
            data[(int)ModeMode.Cooling, 2, 5] = 5.6f;

            data[(int)ModeMode.Cooling, 3, 0] = 22.0f;
            data[(int)ModeMode.Cooling, 3, 1] = 4.2f;
            data[(int)ModeMode.Cooling, 3, 2] = 4.1f;
            data[(int)ModeMode.Cooling, 3, 3] = 3.9f;
            data[(int)ModeMode.Cooling, 3, 4] = 3.8f;
            data[(int)ModeMode.Cooling, 3, 5] = 3.5f;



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

            // Fan rows 2 and 3 sit below the Heating figures at the same positions (7.5 against
            // 8.5 at column 1 of row 2), so these blocks are not interchangeable.
            data[(int)ModeMode.Fan, 2, 0] = 19.0f;
            data[(int)ModeMode.Fan, 2, 1] = 7.5f;
            data[(int)ModeMode.Fan, 2, 2] = 7.4f;
            data[(int)ModeMode.Fan, 2, 3] = 7.2f;
            data[(int)ModeMode.Fan, 2, 4] = 7.1f;
            data[(int)ModeMode.Fan, 2, 5] = 6.6f;

            data[(int)ModeMode.Fan, 3, 0] = 22.0f;
            data[(int)ModeMode.Fan, 3, 1] = 5.4f;
            data[(int)ModeMode.Fan, 3, 2] = 5.3f;
            data[(int)ModeMode.Fan, 3, 3] = 5.2f;
            data[(int)ModeMode.Fan, 3, 4] = 5.0f;
            data[(int)ModeMode.Fan, 3, 5] = 4.6f;



            // Heating and DryOperation match cell for cell apart from header cell [0, 0] (29
            // against 32), so edits to one should be checked against the other.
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
            data[(int)ModeMode.Heating, 2, 1] = 8.5f;
            data[(int)ModeMode.Heating, 2, 2] = 8.3f;
            data[(int)ModeMode.Heating, 2, 3] = 8.0f;
            data[(int)ModeMode.Heating, 2, 4] = 7.5f;
            data[(int)ModeMode.Heating, 2, 5] = 6.6f;

            data[(int)ModeMode.Heating, 3, 0] = 22.0f;
            data[(int)ModeMode.Heating, 3, 1] = 6.6f;
            // Rows only fall or stay level: 6.6 appears in both columns 1 and 2, so nothing here
            // guarantees strictly decreasing values.
            data[(int)ModeMode.Heating, 3, 2] = 6.6f;
            data[(int)ModeMode.Heating, 3, 3] = 6.4f;
            data[(int)ModeMode.Heating, 3, 4] = 6.2f;
            data[(int)ModeMode.Heating, 3, 5] = 5.9f;



            // This block's header cell is the largest of the five, 32.0; the rest of the block
            // repeats Heating.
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
            data[(int)ModeMode.DryOperation, 2, 1] = 8.5f;
            data[(int)ModeMode.DryOperation, 2, 2] = 8.3f;
            data[(int)ModeMode.DryOperation, 2, 3] = 8.0f;
            data[(int)ModeMode.DryOperation, 2, 4] = 7.5f;
            data[(int)ModeMode.DryOperation, 2, 5] = 6.6f;

            data[(int)ModeMode.DryOperation, 3, 0] = 22.0f;
            data[(int)ModeMode.DryOperation, 3, 1] = 6.6f;
            data[(int)ModeMode.DryOperation, 3, 2] = 6.6f;
            data[(int)ModeMode.DryOperation, 3, 3] = 6.4f;
            data[(int)ModeMode.DryOperation, 3, 4] = 6.2f;
            data[(int)ModeMode.DryOperation, 3, 5] = 5.9f;

            // Must come after every assignment above, since Data receives this array reference
            // only here.
            this.Data = data;
        }
    }
}
