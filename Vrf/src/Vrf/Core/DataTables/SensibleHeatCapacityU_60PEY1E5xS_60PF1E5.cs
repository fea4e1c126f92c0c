/*
 * Fills a 5×4×6 grid of nullable floats and hands it to TableBase, with a source label in Comment;
 * the grid is built only in the constructor.
 */
namespace Vrf.Core.DataTables;

class SensibleHeatCapacityU_60PEY1E5xS_60PF1E5 : TableBase
{

    public SensibleHeatCapacityU_60PEY1E5xS_60PF1E5()
    {

        Comment = "FROM FILE SM830211-05_captables.pdf";

        // Each of the five 4×6 slabs starts its first row with a slab value (23, 25, 27, 29, 32)
        // followed by 25, 30, 35, 40, 43; rows 1 to 3 start with 16, 19 or 22 and hold five
        // values.
        var data = new float?[5, 4, 6] {
            {
                {23,25,30,35,40,43},
                {16,5.9f,5.6f,5.5f,4.7f,4.4f},
                {19,4.3f,4.1f,4.1f,3.5f,3.2f},
                {22,2.8f,2.7f,2.6f,2.2f,2}
            },
            {
                {25,25,30,35,40,43},
                {16,6.9f,6.6f,6.5f,5.5f,5},
                {19,5.3f,5.2f,5,4.3f,4},
                {22,3.8f,3.7f,3.6f,3,2.8f}
            },
            {
                {27,25,30,35,40,43},
                {16,7.1f,6.8f,6.5f,5.5f,5},
                {19,6.3f,6.1f,6,5.1f,4.7f},
                {22,4.8f,4.7f,4.5f,3.9f,3.6f}
            },
            {
                {29,25,30,35,40,43},
                {16,7.1f,6.8f,6.5f,5.5f,5},
                {19,7.2f,7.1f,6.9f,5.9f,5.4f},
                {22,5.8f,5.7f,5.5f,4.8f,4.4f}
            },
            {
                {32,25,30,35,40,43},
                {16,7.1f,6.8f,6.5f,5.5f,5},
                {19,7.2f,7.1f,6.9f,5.9f,5.4f},
                {22,5.8f,5.7f,5.5f,4.8f,4.4f}
            }
        };
        // How Data is read belongs to TableBase, so the slab layout must stay as built.
        Data = data;

    }

}
