
/*
 * Builds a 5 × 4 × 6 grid of nullable floats in the constructor and assigns it to the inherited
 * Data member, with a source note in Comment. Each of the five slices is a small two-way table:
 * its first row holds the slice key and five column keys, and three rows follow that each begin
 * with a row key and carry five values. Its keys match CoolingPowerConsumptionU_60PE1E5xS_60PK1E5;
 * only the values differ.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_60PE1E5xS_60PN1E5 : TableBase
    {
        public CoolingPowerConsumptionU_60PE1E5xS_60PN1E5()
        {
            // Both tables cite the same source document name.
            Comment="FROM FILE SM830211-05_captables.pdf";
            // Every one of the 120 cells is written below, so none is left null.
            float?[,,] data = new float?[5,4,6];
            data[0,0,0]=23;
            data[0,0,1]=25;
            data[0,0,2]=30;
            data[0,0,3]=35;
            data[0,0,4]=40;
            data[0,0,5]=46;
            // Row keys are 16, 19 and 22. Each value is 0.09 to 0.11 above the cell at the same
            // index in CoolingPowerConsumptionU_60PE1E5xS_60PK1E5; for example, data[0,1,1] is
            // 1.79 against 1.70.
            data[0,1,0]=16;
            data[0,1,1]=1.79f;
            data[0,1,2]=1.92f;
            data[0,1,3]=2.06f;
            data[0,1,4]=2.07f;
            data[0,1,5]=1.94f;
            data[0,2,0]=19;
            data[0,2,1]=1.85f;
            data[0,2,2]=1.98f;
            data[0,2,3]=2.11f;
            data[0,2,4]=2.09f;
            data[0,2,5]=1.96f;
            // For example, row key 22 with column key 35 in slice 0 is data[0,3,3], which holds
            // 2.17, the largest value in the table.
            data[0,3,0]=22;
            data[0,3,1]=1.93f;
            data[0,3,2]=2.05f;
            data[0,3,3]=2.17f;
            data[0,3,4]=2.12f;
            data[0,3,5]=1.98f;
            // Slices 1 to 4 repeat slice 0's column keys and values exactly. They differ only in
            // the key at [i,0,0]: 25, 27, 29 and 32.
            data[1,0,0]=25;
            data[1,0,1]=25;
            data[1,0,2]=30;
            data[1,0,3]=35;
            data[1,0,4]=40;
            data[1,0,5]=46;
            data[1,1,0]=16;
            data[1,1,1]=1.79f;
            data[1,1,2]=1.92f;
            data[1,1,3]=2.06f;
            data[1,1,4]=2.07f;
            data[1,1,5]=1.94f;
            data[1,2,0]=19;
            data[1,2,1]=1.85f;
            data[1,2,2]=1.98f;
            data[1,2,3]=2.11f;
            data[1,2,4]=2.09f;
            data[1,2,5]=1.96f;
            data[1,3,0]=22;
            data[1,3,1]=1.93f;
            data[1,3,2]=2.05f;
            data[1,3,3]=2.17f;
            data[1,3,4]=2.12f;
            data[1,3,5]=1.98f;
            data[2,0,0]=27;
            data[2,0,1]=25;
            data[2,0,2]=30;
            data[2,0,3]=35;
            data[2,0,4]=40;
            data[2,0,5]=46;
            data[2,1,0]=16;
            data[2,1,1]=1.79f;
            data[2,1,2]=1.92f;
            data[2,1,3]=2.06f;
            data[2,1,4]=2.07f;
            data[2,1,5]=1.94f;
            data[2,2,0]=19;
            data[2,2,1]=1.85f;
            data[2,2,2]=1.98f;
            data[2,2,3]=2.11f;
            data[2,2,4]=2.09f;
            data[2,2,5]=1.96f;
            data[2,3,0]=22;
            data[2,3,1]=1.93f;
            data[2,3,2]=2.05f;
            data[2,3,3]=2.17f;
            data[2,3,4]=2.12f;
            data[2,3,5]=1.98f;
            data[3,0,0]=29;
            data[3,0,1]=25;
            data[3,0,2]=30;
            data[3,0,3]=35;
            data[3,0,4]=40;
            data[3,0,5]=46;
            data[3,1,0]=16;
            data[3,1,1]=1.79f;
            data[3,1,2]=1.92f;
            data[3,1,3]=2.06f;
            data[3,1,4]=2.07f;
            data[3,1,5]=1.94f;
            data[3,2,0]=19;
            data[3,2,1]=1.85f;
            data[3,2,2]=1.98f;
            data[3,2,3]=2.11f;
            data[3,2,4]=2.09f;
            data[3,2,5]=1.96f;
            data[3,3,0]=22;
            data[3,3,1]=1.93f;
            data[3,3,2]=2.05f;
            data[3,3,3]=2.17f;
            data[3,3,4]=2.12f;
            data[3,3,5]=1.98f;
            data[4,0,0]=32;
            data[4,0,1]=25;
            data[4,0,2]=30;
            data[4,0,3]=35;
            data[4,0,4]=40;
            data[4,0,5]=46;
            data[4,1,0]=16;
            data[4,1,1]=1.79f;
            data[4,1,2]=1.92f;
            data[4,1,3]=2.06f;
            data[4,1,4]=2.07f;
            data[4,1,5]=1.94f;
            data[4,2,0]=19;
            data[4,2,1]=1.85f;
            data[4,2,2]=1.98f;
            data[4,2,3]=2.11f;
            data[4,2,4]=2.09f;
            data[4,2,5]=1.96f;
            data[4,3,0]=22;
            data[4,3,1]=1.93f;
            data[4,3,2]=2.05f;
            data[4,3,3]=2.17f;
            data[4,3,4]=2.12f;
            data[4,3,5]=1.98f;
            // Data is set once, after the grid is complete.
            Data = data;
        }
    }
}
