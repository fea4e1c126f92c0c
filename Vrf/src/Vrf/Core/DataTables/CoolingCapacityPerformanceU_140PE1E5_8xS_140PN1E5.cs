/*
 * Loads a TableBase with one fixed grid of capacity figures and a note naming the source document.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformanceU_140PE1E5_8xS_140PN1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_140PE1E5_8xS_140PN1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Shape is [5,4,6]: in each block, cell [0,0] is the block key (23 to 32), row 0 then
            // holds column keys 25 to 46, and column 0 of rows 1 to 3 holds row keys 16, 19, 22.
            Data = new float?[,,]{{{23,25,30,35,40,46},
{16,14.1f,14.1f,13.6f,12.6f,9.2f},
{19,15.1f,15.1f,14.5f,13.5f,9.8f},
{22,16.5f,16.5f,15.9f,14.8f,10.8f}},{{25,25,30,35,40,46},
{16,14.6f,14.6f,14,13.1f,9.5f},
{19,15.6f,15.6f,15,13.9f,10.2f},
{22,17.1f,17.1f,16.4f,15.3f,11.2f}},{{27,25,30,35,40,46},
{16,15.1f,15.1f,14.5f,13.5f,9.9f},
{19,16.1f,16.1f,15.5f,14.4f,10.5f},
{22,17.7f,17.7f,17,15.8f,11.5f}},{{29,25,30,35,40,46},
{16,15.3f,15.3f,14.7f,13.7f,10},
{19,16.4f,16.4f,15.7f,14.6f,10.7f},
{22,17.9f,17.9f,17.2f,16,11.7f}},{{32,25,30,35,40,46},
{16,15.5f,15.5f,14.9f,13.9f,10.2f},
{19,16.6f,16.6f,16,14.8f,10.9f},
{22,18.2f,18.2f,17.5f,16.3f,11.9f}}}
            ;
        }
    }
}
