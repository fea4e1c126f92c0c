/*
 * Builds a fixed 5×4×6 nullable float grid for TableBase, with the same layout as its sibling
 * table but different cell values.
 */
namespace Vrf.Core.DataTables;

class SensibleHeatCapacityU_60PEY1E5xS_60PK1E5 : TableBase
{

    public SensibleHeatCapacityU_60PEY1E5xS_60PK1E5()
    {

        Comment = "FROM FILE SM830211-05_captables.pdf";

        // Each slab's cell [i,0,0] is its key (23 to 32), and [i,0,1..5] is 25 to 43; so [2,1,3]
        // is 6.5, on the row led by 16 under 35.
        var data = new float?[5, 4, 6] {
            {
                {23,25,30,35,40,43},
                {16,5.6f,5.3f,5.1f,4.4f,4.1f},
                {19,4.2f,4,4,3.4f,3.1f},
                {22,2.9f,2.8f,2.7f,2.3f,2.1f}
            },
            {
                {25,25,30,35,40,43},
                {16,6.4f,6.1f,5.9f,5.1f,4.7f},
                {19,5.1f,4.8f,4.7f,4.1f,3.7f},
                {22,3.8f,3.6f,3.4f,3,2.7f}
            },
            {
                {27,25,30,35,40,43},
                {16,7.1f,6.8f,6.5f,5.5f,5},
                {19,5.9f,5.7f,5.5f,4.7f,4.4f},
                {22,4.6f,4.4f,4.3f,3.7f,3.4f}
            },
            {
                {29,25,30,35,40,43},
                {16,7.1f,6.8f,6.5f,5.5f,5},
                {19,6.7f,6.5f,6.3f,5.4f,5f},
                {22,5.5f,5.3f,5.1f,4.4f,4.1f}
            },
            {
                {32,25,30,35,40,43},
                {16,7.1f,6.8f,6.5f,5.5f,5},
                {19,6.7f,6.5f,6.3f,5.4f,5f},
                {22,5.5f,5.3f,5.1f,4.4f,4.1f}
            }
        };
        // Stores the array in the Data property declared on TableBase.
        Data = data;

    }

}
