
/*
 * Hands a fixed nullable float table to TableBase from the constructor. Its shape and heading rows
 * match the PN1E5 table above; only the figures in the data rows differ.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_71PEY1E5xS_71PT1E5 : TableBase
    {
        public CoolingPowerConsumptionU_71PEY1E5xS_71PT1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Five identical blocks apart from each first row's leading entry. Each block's rows
            // starting 16, 19 and 22 hold five values apiece, rising to a peak in the third value
            // (3.17, 3.3, 3.43) and then falling.
            Data = new float?[,,]{
                {{23,25,30,35,40,43 },{16,2.66f,2.91f,3.17f,2.79f,2.54f},{19,2.77f,3.04f,3.3f,2.9f,  2.65f},{22,2.88f,3.16f,3.43f,3.02f,2.75f}},
                {{25,25,30,35,40,43 },{16,2.66f,2.91f,3.17f,2.79f,2.54f},{19,2.77f,3.04f,3.3f,2.9f,  2.65f},{22,2.88f,3.16f,3.43f,3.02f,2.75f}},
                {{27,25,30,35,40,43 },{16,2.66f,2.91f,3.17f,2.79f,2.54f},{19,2.77f,3.04f,3.3f,2.9f,  2.65f},{22,2.88f,3.16f,3.43f,3.02f,2.75f}},
                {{29,25,30,35,40,43 },{16,2.66f,2.91f,3.17f,2.79f,2.54f},{19,2.77f,3.04f,3.3f,2.9f,  2.65f},{22,2.88f,3.16f,3.43f,3.02f,2.75f}},
                {{32,25,30,35,40,43 },{16,2.66f,2.91f,3.17f,2.79f,2.54f},{19,2.77f,3.04f,3.3f,2.9f,  2.65f},{22,2.88f,3.16f,3.43f,3.02f,2.75f}},

                };
                
        }
    }
}
