
/*
 * Fills one fixed three-dimensional grid of nullable floats in the constructor and stores it in
 * the inherited Data member, with a source note in Comment. The grid holds five slices, and each
 * slice is a small two-way table. Row 0 carries the slice key in its first cell and five column
 * keys after it. Rows 1 to 3 each open with a row key followed by five values.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_60PE1E5xS_60PK1E5 : TableBase
    {
        public CoolingPowerConsumptionU_60PE1E5xS_60PK1E5()
        {
            // Comment holds only the name of the source document, as text.
            Comment="FROM FILE SM830211-05_captables.pdf";
            // The sizes are slices, rows and columns, and the writes below cover all 5 × 4 × 6 =
            // 120 cells, so no cell stays null despite the nullable type. Changing a size without
            // changing the writes leaves nulls, or throws IndexOutOfRangeException if an index
            // goes past a bound.
            float?[,,] data = new float?[5,4,6];
            // Slice 0 is keyed 23, and its column keys follow in ascending order from 25 to 46.
            data[0,0,0]=23;
            data[0,0,1]=25;
            data[0,0,2]=30;
            data[0,0,3]=35;
            data[0,0,4]=40;
            data[0,0,5]=46;
            // Row keys are 16, 19 and 22. For example, slice 0 with row key 19 and column key 35
            // is data[0,2,3], which holds 2.00.
            data[0,1,0]=16;
            data[0,1,1]=1.70f;
            data[0,1,2]=1.82f;
            data[0,1,3]=1.96f;
            data[0,1,4]=1.97f;
            data[0,1,5]=1.84f;
            data[0,2,0]=19;
            data[0,2,1]=1.76f;
            data[0,2,2]=1.88f;
            data[0,2,3]=2.00f;
            data[0,2,4]=1.99f;
            data[0,2,5]=1.86f;
            data[0,3,0]=22;
            data[0,3,1]=1.84f;
            data[0,3,2]=1.95f;
            data[0,3,3]=2.06f;
            data[0,3,4]=2.01f;
            data[0,3,5]=1.88f;
            // Slice 1 changes only the key, to 25; the column keys and all fifteen values match
            // slice 0.
            data[1,0,0]=25;
            data[1,0,1]=25;
            data[1,0,2]=30;
            data[1,0,3]=35;
            data[1,0,4]=40;
            data[1,0,5]=46;
            data[1,1,0]=16;
            data[1,1,1]=1.70f;
            data[1,1,2]=1.82f;
            data[1,1,3]=1.96f;
            data[1,1,4]=1.97f;
            data[1,1,5]=1.84f;
            data[1,2,0]=19;
            data[1,2,1]=1.76f;
            data[1,2,2]=1.88f;
            data[1,2,3]=2.00f;
            data[1,2,4]=1.99f;
            data[1,2,5]=1.86f;
            data[1,3,0]=22;
            data[1,3,1]=1.84f;
            data[1,3,2]=1.95f;
            data[1,3,3]=2.06f;
            data[1,3,4]=2.01f;
            data[1,3,5]=1.88f;
            data[2,0,0]=27;
            data[2,0,1]=25;
            data[2,0,2]=30;
            data[2,0,3]=35;
            data[2,0,4]=40;
            data[2,0,5]=46;
            data[2,1,0]=16;
            data[2,1,1]=1.70f;
            data[2,1,2]=1.82f;
            data[2,1,3]=1.96f;
            data[2,1,4]=1.97f;
            data[2,1,5]=1.84f;
            data[2,2,0]=19;
            data[2,2,1]=1.76f;
            data[2,2,2]=1.88f;
            data[2,2,3]=2.00f;
            data[2,2,4]=1.99f;
            data[2,2,5]=1.86f;
            data[2,3,0]=22;
            data[2,3,1]=1.84f;
            data[2,3,2]=1.95f;
            data[2,3,3]=2.06f;
            data[2,3,4]=2.01f;
            data[2,3,5]=1.88f;
            // Slice keys rise 23, 25, 27, 29, 32, so the last step is 3 rather than 2.
            data[3,0,0]=29;
            data[3,0,1]=25;
            data[3,0,2]=30;
            data[3,0,3]=35;
            data[3,0,4]=40;
            data[3,0,5]=46;
            data[3,1,0]=16;
            data[3,1,1]=1.70f;
            data[3,1,2]=1.82f;
            data[3,1,3]=1.96f;
            data[3,1,4]=1.97f;
            data[3,1,5]=1.84f;
            data[3,2,0]=19;
            data[3,2,1]=1.76f;
            data[3,2,2]=1.88f;
            data[3,2,3]=2.00f;
            data[3,2,4]=1.99f;
            data[3,2,5]=1.86f;
            data[3,3,0]=22;
            data[3,3,1]=1.84f;
            data[3,3,2]=1.95f;
            data[3,3,3]=2.06f;
            data[3,3,4]=2.01f;
            data[3,3,5]=1.88f;
            data[4,0,0]=32;
            data[4,0,1]=25;
            data[4,0,2]=30;
            data[4,0,3]=35;
            data[4,0,4]=40;
            data[4,0,5]=46;
            data[4,1,0]=16;
            data[4,1,1]=1.70f;
            data[4,1,2]=1.82f;
            data[4,1,3]=1.96f;
            data[4,1,4]=1.97f;
            data[4,1,5]=1.84f;
            data[4,2,0]=19;
            data[4,2,1]=1.76f;
            data[4,2,2]=1.88f;
            data[4,2,3]=2.00f;
            data[4,2,4]=1.99f;
            data[4,2,5]=1.86f;
            data[4,3,0]=22;
            data[4,3,1]=1.84f;
            data[4,3,2]=1.95f;
            data[4,3,3]=2.06f;
            data[4,3,4]=2.01f;
            data[4,3,5]=1.88f;
            // Data receives the array only after all 120 writes.
            Data = data;
        }
    }
}
