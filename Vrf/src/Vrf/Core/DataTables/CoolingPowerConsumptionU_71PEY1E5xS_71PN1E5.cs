
/*
 * Hands a fixed nullable float table to TableBase by setting Comment and Data in the constructor;
 * no lookup or calculation happens in this class.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_71PEY1E5xS_71PN1E5 : TableBase
    {
        public CoolingPowerConsumptionU_71PEY1E5xS_71PN1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Five blocks of four rows by six entries. Each block's first row starts with its own
            // entry (23, 25, 27, 29, 32), then 25, 30, 35, 40, 43. The three rows below start with
            // 16, 19 and 22 and are identical in every block.
            Data = new float?[,,]{
                {{23,25,30,35,40,43 },{16,2.6f,2.85f,3.1f,2.73f,   2.49f},{19,2.71f,2.97f,3.23f,2.84f,2.59f},{22,2.82f,3.09f,3.36f,2.95f,2.69f}},
                {{25,25,30,35,40,43 },{16,2.6f,2.85f,3.1f,2.73f,   2.49f},{19,2.71f,2.97f,3.23f,2.84f,2.59f},{22,2.82f,3.09f,3.36f,2.95f,2.69f}},
                {{27,25,30,35,40,43 },{16,2.6f,2.85f,3.1f,2.73f,   2.49f},{19,2.71f,2.97f,3.23f,2.84f,2.59f},{22,2.82f,3.09f,3.36f,2.95f,2.69f}},
                {{29,25,30,35,40,43 },{16,2.6f,2.85f,3.1f,2.73f,   2.49f},{19,2.71f,2.97f,3.23f,2.84f,2.59f},{22,2.82f,3.09f,3.36f,2.95f,2.69f}},
                {{32,25,30,35,40,43 },{16,2.6f,2.85f,3.1f,2.73f,   2.49f},{19,2.71f,2.97f,3.23f,2.84f,2.59f},{22,2.82f,3.09f,3.36f,2.95f,2.69f}},

                };
                
        }
    }
}
