/*
 * Builds two fixed lookup tables of nullable floats for the TableBase consumers, each in a
 * constructor that fills a 5×4×6 array cell by cell and hands it to the inherited Data property.
 * The two constructors differ only in class name: every cell value and the Comment string are the
 * same. Nothing here computes or interpolates. The code that reads Data and Comment through
 * TableBase decides what each index means, so these constructors only have to keep the array shape
 * and cell positions those readers expect.
 */
namespace Vrf.Core.DataTables
{
/// <summary>
/// Each new instance builds its own array, so nothing is shared between instances or between the
/// two classes.
/// </summary>
class CoolingCapacityPerformanceU_60PE1E5xS_60PF1E5 : TableBase
{
public CoolingCapacityPerformanceU_60PE1E5xS_60PF1E5()
{
    // Records the source document for the numbers below, kept on the inherited Comment property
    // beside Data.
    Comment = "FROM FILE SM830211-05_captables.pdf";
    
	// Index order is [slice 0–4, row 0–3, column 0–5], so there are 120 cells. All 120 are
	// assigned below, so none is left null even though the element type allows it.
	float?[,,] data = new float?[5, 4, 6];
    
	// In every slice, row 0 starts with a value that changes from slice to slice (23, 25, 27, 29,
	// 32). It then has the same five ascending values: 25, 30, 35, 40, 46.
	data[0, 0, 0] = 23;
    data[0, 0, 1] = 25;
    data[0, 0, 2] = 30;
    data[0, 0, 3] = 35;
    data[0, 0, 4] = 40;
    data[0, 0, 5] = 46;
    // Rows 1–3 each begin with 16, 19 or 22 in column 0. Their columns 1–5 fall across the row,
    // for example 7.2 to 6.2 here. Down each column they rise, for example column 1 goes 7.2, 7.5,
    // 7.9 over rows 1–3.
    data[0, 1, 0] = 16;
    data[0, 1, 1] = 7.2f;
    data[0, 1, 2] = 7;
    data[0, 1, 3] = 6.8f;
    data[0, 1, 4] = 6.6f;
    data[0, 1, 5] = 6.2f;
    data[0, 2, 0] = 19;
    data[0, 2, 1] = 7.5f;
    data[0, 2, 2] = 7.3f;
    data[0, 2, 3] = 7.1f;
    data[0, 2, 4] = 6.8f;
    data[0, 2, 5] = 6.5f;
    data[0, 3, 0] = 22;
    data[0, 3, 1] = 7.9f;
    data[0, 3, 2] = 7.7f;
    data[0, 3, 3] = 7.4f;
    data[0, 3, 4] = 7.1f;
    data[0, 3, 5] = 6.7f;
    // Slice 1 repeats slice 0 in every cell except [1,0,0], which is 25 instead of 23. Slices 2–4
    // follow the same pattern.
    data[1, 0, 0] = 25;
    data[1, 0, 1] = 25;
    data[1, 0, 2] = 30;
    data[1, 0, 3] = 35;
    data[1, 0, 4] = 40;
    data[1, 0, 5] = 46;
    data[1, 1, 0] = 16;
    data[1, 1, 1] = 7.2f;
    data[1, 1, 2] = 7;
    data[1, 1, 3] = 6.8f;
    data[1, 1, 4] = 6.6f;
    data[1, 1, 5] = 6.2f;
    data[1, 2, 0] = 19;
    data[1, 2, 1] = 7.5f;
    data[1, 2, 2] = 7.3f;
    data[1, 2, 3] = 7.1f;
    data[1, 2, 4] = 6.8f;
    data[1, 2, 5] = 6.5f;
    data[1, 3, 0] = 22;
    data[1, 3, 1] = 7.9f;
    data[1, 3, 2] = 7.7f;
    data[1, 3, 3] = 7.4f;
    data[1, 3, 4] = 7.1f;
    data[1, 3, 5] = 6.7f;
    data[2, 0, 0] = 27;
    data[2, 0, 1] = 25;
    data[2, 0, 2] = 30;
    data[2, 0, 3] = 35;
    data[2, 0, 4] = 40;
    data[2, 0, 5] = 46;
    data[2, 1, 0] = 16;
    data[2, 1, 1] = 7.2f;
    data[2, 1, 2] = 7;
    data[2, 1, 3] = 6.8f;
    data[2, 1, 4] = 6.6f;
    data[2, 1, 5] = 6.2f;
    data[2, 2, 0] = 19;
    data[2, 2, 1] = 7.5f;
    data[2, 2, 2] = 7.3f;
    data[2, 2, 3] = 7.1f;
    data[2, 2, 4] = 6.8f;
    data[2, 2, 5] = 6.5f;
    data[2, 3, 0] = 22;
    data[2, 3, 1] = 7.9f;
    data[2, 3, 2] = 7.7f;
    data[2, 3, 3] = 7.4f;
    data[2, 3, 4] = 7.1f;
    data[2, 3, 5] = 6.7f;
    data[3, 0, 0] = 29;
    data[3, 0, 1] = 25;
    data[3, 0, 2] = 30;
    data[3, 0, 3] = 35;
    data[3, 0, 4] = 40;
    data[3, 0, 5] = 46;
    data[3, 1, 0] = 16;
    data[3, 1, 1] = 7.2f;
    data[3, 1, 2] = 7;
    data[3, 1, 3] = 6.8f;
    data[3, 1, 4] = 6.6f;
    data[3, 1, 5] = 6.2f;
    data[3, 2, 0] = 19;
    data[3, 2, 1] = 7.5f;
    data[3, 2, 2] = 7.3f;
    data[3, 2, 3] = 7.1f;
    data[3, 2, 4] = 6.8f;
    data[3, 2, 5] = 6.5f;
    data[3, 3, 0] = 22;
    data[3, 3, 1] = 7.9f;
    data[3, 3, 2] = 7.7f;
    data[3, 3, 3] = 7.4f;
    data[3, 3, 4] = 7.1f;
    data[3, 3, 5] = 6.7f;
    // The last slice's [4,0,0] is 32, a step of 3 from 29, where the earlier steps are 2.
    data[4, 0, 0] = 32;
    data[4, 0, 1] = 25;
    data[4, 0, 2] = 30;
    data[4, 0, 3] = 35;
    data[4, 0, 4] = 40;
    data[4, 0, 5] = 46;
    data[4, 1, 0] = 16;
    data[4, 1, 1] = 7.2f;
    data[4, 1, 2] = 7;
    data[4, 1, 3] = 6.8f;
    data[4, 1, 4] = 6.6f;
    data[4, 1, 5] = 6.2f;
    data[4, 2, 0] = 19;
    data[4, 2, 1] = 7.5f;
    data[4, 2, 2] = 7.3f;
    data[4, 2, 3] = 7.1f;
    data[4, 2, 4] = 6.8f;
    data[4, 2, 5] = 6.5f;
    data[4, 3, 0] = 22;
    data[4, 3, 1] = 7.9f;
    data[4, 3, 2] = 7.7f;
    data[4, 3, 3] = 7.4f;
    data[4, 3, 4] = 7.1f;
    data[4, 3, 5] = 6.7f;
	
	// Handing the filled array to Data is the constructor's last step, so a reader of Data only
	// ever gets the fully populated table.
	Data = data;
}
}

/// <summary>
/// Same layout and contents as the class above, under a second name, so either type can be
/// constructed on its own.
/// </summary>
class CoolingCapacityPerformanceU_60PE1E5xS_60PK1E5 : TableBase
{
public CoolingCapacityPerformanceU_60PE1E5xS_60PK1E5()
{
    // Uses the same source note as the other table.
    Comment = "FROM FILE SM830211-05_captables.pdf";
    
	// Same [5, 4, 6] shape. Changing any dimension moves the index positions that code reading
	// Data depends on.
	float?[,,] data = new float?[5, 4, 6];
    
	// Each value below matches the same position in the first class, so a correction to one table
	// has to be made in both to keep them equal.
	data[0, 0, 0] = 23;
    data[0, 0, 1] = 25;
    data[0, 0, 2] = 30;
    data[0, 0, 3] = 35;
    data[0, 0, 4] = 40;
    data[0, 0, 5] = 46;
    data[0, 1, 0] = 16;
    data[0, 1, 1] = 7.2f;
    data[0, 1, 2] = 7;
    data[0, 1, 3] = 6.8f;
    data[0, 1, 4] = 6.6f;
    data[0, 1, 5] = 6.2f;
    data[0, 2, 0] = 19;
    data[0, 2, 1] = 7.5f;
    data[0, 2, 2] = 7.3f;
    data[0, 2, 3] = 7.1f;
    data[0, 2, 4] = 6.8f;
    data[0, 2, 5] = 6.5f;
    data[0, 3, 0] = 22;
    data[0, 3, 1] = 7.9f;
    data[0, 3, 2] = 7.7f;
    data[0, 3, 3] = 7.4f;
    data[0, 3, 4] = 7.1f;
    data[0, 3, 5] = 6.7f;
    data[1, 0, 0] = 25;
    data[1, 0, 1] = 25;
    data[1, 0, 2] = 30;
    data[1, 0, 3] = 35;
    data[1, 0, 4] = 40;
    data[1, 0, 5] = 46;
    data[1, 1, 0] = 16;
    data[1, 1, 1] = 7.2f;
    data[1, 1, 2] = 7;
    data[1, 1, 3] = 6.8f;
    data[1, 1, 4] = 6.6f;
    data[1, 1, 5] = 6.2f;
    data[1, 2, 0] = 19;
    data[1, 2, 1] = 7.5f;
    data[1, 2, 2] = 7.3f;
    data[1, 2, 3] = 7.1f;
    data[1, 2, 4] = 6.8f;
    data[1, 2, 5] = 6.5f;
    data[1, 3, 0] = 22;
    data[1, 3, 1] = 7.9f;
    data[1, 3, 2] = 7.7f;
    data[1, 3, 3] = 7.4f;
    data[1, 3, 4] = 7.1f;
    data[1, 3, 5] = 6.7f;
    data[2, 0, 0] = 27;
    data[2, 0, 1] = 25;
    data[2, 0, 2] = 30;
    data[2, 0, 3] = 35;
    data[2, 0, 4] = 40;
    data[2, 0, 5] = 46;
    data[2, 1, 0] = 16;
    data[2, 1, 1] = 7.2f;
    data[2, 1, 2] = 7;
    data[2, 1, 3] = 6.8f;
    data[2, 1, 4] = 6.6f;
    data[2, 1, 5] = 6.2f;
    data[2, 2, 0] = 19;
    data[2, 2, 1] = 7.5f;
    data[2, 2, 2] = 7.3f;
    data[2, 2, 3] = 7.1f;
    data[2, 2, 4] = 6.8f;
    data[2, 2, 5] = 6.5f;
    data[2, 3, 0] = 22;
    data[2, 3, 1] = 7.9f;
    data[2, 3, 2] = 7.7f;
    data[2, 3, 3] = 7.4f;
    data[2, 3, 4] = 7.1f;
    data[2, 3, 5] = 6.7f;
    data[3, 0, 0] = 29;
    data[3, 0, 1] = 25;
    data[3, 0, 2] = 30;
    data[3, 0, 3] = 35;
    data[3, 0, 4] = 40;
    data[3, 0, 5] = 46;
    data[3, 1, 0] = 16;
    data[3, 1, 1] = 7.2f;
    data[3, 1, 2] = 7;
    data[3, 1, 3] = 6.8f;
    data[3, 1, 4] = 6.6f;
    data[3, 1, 5] = 6.2f;
    data[3, 2, 0] = 19;
    data[3, 2, 1] = 7.5f;
    data[3, 2, 2] = 7.3f;
    data[3, 2, 3] = 7.1f;
    data[3, 2, 4] = 6.8f;
    data[3, 2, 5] = 6.5f;
    data[3, 3, 0] = 22;
    data[3, 3, 1] = 7.9f;
    data[3, 3, 2] = 7.7f;
    data[3, 3, 3] = 7.4f;
    data[3, 3, 4] = 7.1f;
    data[3, 3, 5] = 6.7f;
    data[4, 0, 0] = 32;
    data[4, 0, 1] = 25;
    data[4, 0, 2] = 30;
    data[4, 0, 3] = 35;
    data[4, 0, 4] = 40;
    data[4, 0, 5] = 46;
    data[4, 1, 0] = 16;
    data[4, 1, 1] = 7.2f;
    data[4, 1, 2] = 7;
    data[4, 1, 3] = 6.8f;
    data[4, 1, 4] = 6.6f;
    data[4, 1, 5] = 6.2f;
    data[4, 2, 0] = 19;
    data[4, 2, 1] = 7.5f;
    data[4, 2, 2] = 7.3f;
    data[4, 2, 3] = 7.1f;
    data[4, 2, 4] = 6.8f;
    data[4, 2, 5] = 6.5f;
    data[4, 3, 0] = 22;
    data[4, 3, 1] = 7.9f;
    data[4, 3, 2] = 7.7f;
    data[4, 3, 3] = 7.4f;
    data[4, 3, 4] = 7.1f;
    data[4, 3, 5] = 6.7f;
	
	// Completes the second table the same way: the populated array is stored in Data once every
	// cell has been filled.
	Data = data;
}
}
}
