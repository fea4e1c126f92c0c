/*
 * Two table classes each fill a 5×4×6 grid of nullable floats in their constructors. Each hands
 * the grid to the TableBase Data property, with a Comment naming the source document. Every one of
 * the 120 cells is set, so neither table leaves a null entry. Within a slice, row 0 and column 0
 * hold whole numbers shared by all slices, cell [i,0,0] holds a per-slice whole number, and the
 * inner 3×5 block holds the fractional figures. The two classes share that layout and those whole
 * numbers, and differ only in the fractional block.
 */
namespace Vrf.Core
{
    namespace DataTables
    {
        /// <summary>
        /// Its fractional block is the lower of the two tables here; for instance cell [row 1,
        /// column 1] is 2.26, against 2.34 in the other class.
        /// </summary>
        class CoolingPowerConsumptionU_71PEY1E5xS_36PU1E5x2 : TableBase
        {
            /// <summary>
            /// All the work happens here: after base() runs, it sets Comment, builds the array
            /// slice by slice and assigns it to Data, so the table is filled as soon as it is
            /// constructed.
            /// </summary>
            public CoolingPowerConsumptionU_71PEY1E5xS_36PU1E5x2() : base()
            {
                Comment = "FROM FILE SM830211-05_captables.pdf";
            
                // Dimensions are [slice, row, column]: 5 slices, 4 rows (row 0 plus three data
                // rows) and 6 columns (column 0 plus five data columns). Every index below is
                // written out literally, so resizing any dimension requires matching edits to
                // those assignments.
                float?[,,] _data = new float?[5, 4, 6];

                // Slice 0 is marked by 23 in its corner cell; slices 1 to 4 use 25, 27, 29 and 32,
                // so the step is 2 except for the last step of 3.
                _data[0, 0, 0] = 23;
                // Columns 1 to 5 of row 0 carry 25, 30, 35, 40 and 43 in every slice of both
                // tables.
                _data[0, 0, 1] = 25;
                _data[0, 0, 2] = 30;
                _data[0, 0, 3] = 35;
                _data[0, 0, 4] = 40;
                _data[0, 0, 5] = 43;
                // Column 0 of rows 1 to 3 carries 16, 19 and 22 in every slice; each fractional
                // value sits where one of these rows meets one of the row-0 columns.
                _data[0, 1, 0] = 16;
                // Along each row the figures rise through columns 1 to 3 and fall through columns
                // 4 and 5, e.g. 2.26, 2.47, 2.69, 2.36, 2.15; down each column they rise from row
                // 1 to row 3.
                _data[0, 1, 1] = 2.26f;
                _data[0, 1, 2] = 2.47f;
                _data[0, 1, 3] = 2.69f;
                _data[0, 1, 4] = 2.36f;
                _data[0, 1, 5] = 2.15f;
                _data[0, 2, 0] = 19;
                _data[0, 2, 1] = 2.35f;
                _data[0, 2, 2] = 2.58f;
                _data[0, 2, 3] = 2.80f;
                _data[0, 2, 4] = 2.46f;
                _data[0, 2, 5] = 2.24f;
                _data[0, 3, 0] = 22;
                _data[0, 3, 1] = 2.45f;
                _data[0, 3, 2] = 2.68f;
                _data[0, 3, 3] = 2.91f;
                _data[0, 3, 4] = 2.56f;
                _data[0, 3, 5] = 2.33f;
                // Slice 1 repeats slice 0 exactly except for its corner value of 25, and the same
                // holds for slices 2 to 4, so whichever slice is picked the fractional figures are
                // the same.
                _data[1, 0, 0] = 25;
                _data[1, 0, 1] = 25;
                _data[1, 0, 2] = 30;
                _data[1, 0, 3] = 35;
                _data[1, 0, 4] = 40;
                _data[1, 0, 5] = 43;
                _data[1, 1, 0] = 16;
                _data[1, 1, 1] = 2.26f;
                _data[1, 1, 2] = 2.47f;
                _data[1, 1, 3] = 2.69f;
                _data[1, 1, 4] = 2.36f;
                _data[1, 1, 5] = 2.15f;
                _data[1, 2, 0] = 19;
                _data[1, 2, 1] = 2.35f;
                _data[1, 2, 2] = 2.58f;
                // Worked example: in slice 1, cell [1,2,3] is 2.80, found where the row with 19 in
                // column 0 meets the column with 35 in row 0.
                _data[1, 2, 3] = 2.80f;
                _data[1, 2, 4] = 2.46f;
                _data[1, 2, 5] = 2.24f;
                _data[1, 3, 0] = 22;
                _data[1, 3, 1] = 2.45f;
                _data[1, 3, 2] = 2.68f;
                _data[1, 3, 3] = 2.91f;
                _data[1, 3, 4] = 2.56f;
                _data[1, 3, 5] = 2.33f;
                _data[2, 0, 0] = 27;
                _data[2, 0, 1] = 25;
                _data[2, 0, 2] = 30;
                _data[2, 0, 3] = 35;
                _data[2, 0, 4] = 40;
                _data[2, 0, 5] = 43;
                _data[2, 1, 0] = 16;
                _data[2, 1, 1] = 2.26f;
                _data[2, 1, 2] = 2.47f;
                _data[2, 1, 3] = 2.69f;
                _data[2, 1, 4] = 2.36f;
                _data[2, 1, 5] = 2.15f;
                _data[2, 2, 0] = 19;
                _data[2, 2, 1] = 2.35f;
                _data[2, 2, 2] = 2.58f;
                _data[2, 2, 3] = 2.80f;
                _data[2, 2, 4] = 2.46f;
                _data[2, 2, 5] = 2.24f;
                _data[2, 3, 0] = 22;
                _data[2, 3, 1] = 2.45f;
                _data[2, 3, 2] = 2.68f;
                _data[2, 3, 3] = 2.91f;
                _data[2, 3, 4] = 2.56f;
                _data[2, 3, 5] = 2.33f;
                _data[3, 0, 0] = 29;
                _data[3, 0, 1] = 25;
                _data[3, 0, 2] = 30;
                _data[3, 0, 3] = 35;
                _data[3, 0, 4] = 40;
                _data[3, 0, 5] = 43;
                _data[3, 1, 0] = 16;
                _data[3, 1, 1] = 2.26f;
                _data[3, 1, 2] = 2.47f;
                _data[3, 1, 3] = 2.69f;
                _data[3, 1, 4] = 2.36f;
                _data[3, 1, 5] = 2.15f;
                _data[3, 2, 0] = 19;
                _data[3, 2, 1] = 2.35f;
                _data[3, 2, 2] = 2.58f;
                _data[3, 2, 3] = 2.80f;
                _data[3, 2, 4] = 2.46f;
                _data[3, 2, 5] = 2.24f;
                _data[3, 3, 0] = 22;
                _data[3, 3, 1] = 2.45f;
                _data[3, 3, 2] = 2.68f;
                _data[3, 3, 3] = 2.91f;
                _data[3, 3, 4] = 2.56f;
                _data[3, 3, 5] = 2.33f;
                // Slice 4 is the last one the array can hold; writing to a sixth slice would throw
                // IndexOutOfRangeException unless the first dimension of the array creation grows
                // to 6.
                _data[4, 0, 0] = 32;
                _data[4, 0, 1] = 25;
                _data[4, 0, 2] = 30;
                _data[4, 0, 3] = 35;
                _data[4, 0, 4] = 40;
                _data[4, 0, 5] = 43;
                _data[4, 1, 0] = 16;
                _data[4, 1, 1] = 2.26f;
                _data[4, 1, 2] = 2.47f;
                _data[4, 1, 3] = 2.69f;
                _data[4, 1, 4] = 2.36f;
                _data[4, 1, 5] = 2.15f;
                _data[4, 2, 0] = 19;
                _data[4, 2, 1] = 2.35f;
                _data[4, 2, 2] = 2.58f;
                _data[4, 2, 3] = 2.80f;
                _data[4, 2, 4] = 2.46f;
                _data[4, 2, 5] = 2.24f;
                _data[4, 3, 0] = 22;
                _data[4, 3, 1] = 2.45f;
                _data[4, 3, 2] = 2.68f;
                _data[4, 3, 3] = 2.91f;
                _data[4, 3, 4] = 2.56f;
                _data[4, 3, 5] = 2.33f;
                
                // Data receives the array only after all 120 assignments, so the table is complete
                // when the constructor returns.
                Data = _data;
            }
        }

        /// <summary>
        /// Same layout, corner values, row-0 values and column-0 values as the class above. Every
        /// fractional figure is higher by 0.08 to 0.11, e.g. 3.02 against 2.91 at row 3, column 3.
        /// </summary>
        class CoolingPowerConsumptionU_71PEY1E5xS_36PY1E5x2 : TableBase
        {
            /// <summary>
            /// Builds its grid the same way as the other constructor, so any change to the shape or
            /// fill order has to be made in both.
            /// </summary>
            public CoolingPowerConsumptionU_71PEY1E5xS_36PY1E5x2() : base()
            {
                Comment = "FROM FILE SM830211-05_captables.pdf";
            
                float?[,,] _data = new float?[5, 4, 6];

                _data[0, 0, 0] = 23;
                _data[0, 0, 1] = 25;
                _data[0, 0, 2] = 30;
                _data[0, 0, 3] = 35;
                _data[0, 0, 4] = 40;
                _data[0, 0, 5] = 43;
                _data[0, 1, 0] = 16;
                // Row 1 here runs 2.34, 2.56, 2.78, 2.45, 2.23, keeping the same rise-then-fall
                // shape as the first table.
                _data[0, 1, 1] = 2.34f;
                _data[0, 1, 2] = 2.56f;
                _data[0, 1, 3] = 2.78f;
                _data[0, 1, 4] = 2.45f;
                _data[0, 1, 5] = 2.23f;
                _data[0, 2, 0] = 19;
                _data[0, 2, 1] = 2.44f;
                _data[0, 2, 2] = 2.67f;
                _data[0, 2, 3] = 2.90f;
                _data[0, 2, 4] = 2.55f;
                _data[0, 2, 5] = 2.32f;
                _data[0, 3, 0] = 22;
                _data[0, 3, 1] = 2.53f;
                _data[0, 3, 2] = 2.77f;
                // This is the largest figure in this table, 3.02, at row value 22 and column value
                // 35; the first table's largest, 2.91, sits in the same cell.
                _data[0, 3, 3] = 3.02f;
                _data[0, 3, 4] = 2.65f;
                _data[0, 3, 5] = 2.42f;
                _data[1, 0, 0] = 25;
                _data[1, 0, 1] = 25;
                _data[1, 0, 2] = 30;
                _data[1, 0, 3] = 35;
                _data[1, 0, 4] = 40;
                _data[1, 0, 5] = 43;
                _data[1, 1, 0] = 16;
                _data[1, 1, 1] = 2.34f;
                _data[1, 1, 2] = 2.56f;
                _data[1, 1, 3] = 2.78f;
                _data[1, 1, 4] = 2.45f;
                _data[1, 1, 5] = 2.23f;
                _data[1, 2, 0] = 19;
                _data[1, 2, 1] = 2.44f;
                _data[1, 2, 2] = 2.67f;
                _data[1, 2, 3] = 2.90f;
                _data[1, 2, 4] = 2.55f;
                _data[1, 2, 5] = 2.32f;
                _data[1, 3, 0] = 22;
                _data[1, 3, 1] = 2.53f;
                _data[1, 3, 2] = 2.77f;
                _data[1, 3, 3] = 3.02f;
                _data[1, 3, 4] = 2.65f;
                _data[1, 3, 5] = 2.42f;
                _data[2, 0, 0] = 27;
                _data[2, 0, 1] = 25;
                _data[2, 0, 2] = 30;
                _data[2, 0, 3] = 35;
                _data[2, 0, 4] = 40;
                _data[2, 0, 5] = 43;
                _data[2, 1, 0] = 16;
                _data[2, 1, 1] = 2.34f;
                _data[2, 1, 2] = 2.56f;
                _data[2, 1, 3] = 2.78f;
                _data[2, 1, 4] = 2.45f;
                _data[2, 1, 5] = 2.23f;
                _data[2, 2, 0] = 19;
                _data[2, 2, 1] = 2.44f;
                _data[2, 2, 2] = 2.67f;
                _data[2, 2, 3] = 2.90f;
                _data[2, 2, 4] = 2.55f;
                _data[2, 2, 5] = 2.32f;
                _data[2, 3, 0] = 22;
                _data[2, 3, 1] = 2.53f;
                _data[2, 3, 2] = 2.77f;
                _data[2, 3, 3] = 3.02f;
                _data[2, 3, 4] = 2.65f;
                _data[2, 3, 5] = 2.42f;
                // Worked example: slice 3 has corner 29, yet cell [3,2,4] is 2.55, the same as
                // [0,2,4], because the fractional block does not change between slices.
                _data[3, 0, 0] = 29;
                _data[3, 0, 1] = 25;
                _data[3, 0, 2] = 30;
                _data[3, 0, 3] = 35;
                _data[3, 0, 4] = 40;
                _data[3, 0, 5] = 43;
                _data[3, 1, 0] = 16;
                _data[3, 1, 1] = 2.34f;
                _data[3, 1, 2] = 2.56f;
                _data[3, 1, 3] = 2.78f;
                _data[3, 1, 4] = 2.45f;
                _data[3, 1, 5] = 2.23f;
                _data[3, 2, 0] = 19;
                _data[3, 2, 1] = 2.44f;
                _data[3, 2, 2] = 2.67f;
                _data[3, 2, 3] = 2.90f;
                _data[3, 2, 4] = 2.55f;
                _data[3, 2, 5] = 2.32f;
                _data[3, 3, 0] = 22;
                _data[3, 3, 1] = 2.53f;
                _data[3, 3, 2] = 2.77f;
                _data[3, 3, 3] = 3.02f;
                _data[3, 3, 4] = 2.65f;
                _data[3, 3, 5] = 2.42f;
                _data[4, 0, 0] = 32;
                _data[4, 0, 1] = 25;
                _data[4, 0, 2] = 30;
                _data[4, 0, 3] = 35;
                _data[4, 0, 4] = 40;
                _data[4, 0, 5] = 43;
                _data[4, 1, 0] = 16;
                _data[4, 1, 1] = 2.34f;
                _data[4, 1, 2] = 2.56f;
                _data[4, 1, 3] = 2.78f;
                _data[4, 1, 4] = 2.45f;
                _data[4, 1, 5] = 2.23f;
                _data[4, 2, 0] = 19;
                _data[4, 2, 1] = 2.44f;
                _data[4, 2, 2] = 2.67f;
                _data[4, 2, 3] = 2.90f;
                _data[4, 2, 4] = 2.55f;
                _data[4, 2, 5] = 2.32f;
                _data[4, 3, 0] = 22;
                _data[4, 3, 1] = 2.53f;
                _data[4, 3, 2] = 2.77f;
                _data[4, 3, 3] = 3.02f;
                _data[4, 3, 4] = 2.65f;
                _data[4, 3, 5] = 2.42f;
                
                // As in the first class, Data is set last, once every cell of the grid is filled.
                Data = _data;
            }
        }
    }
}
