/*
 * Builds the same kind of fixed sensible heat capacity grid as the PF1E5 table above and stores it
 * in the inherited Comment and Data members. It keeps the same slab, row and column keys, while
 * many cells differ by a tenth or two. For example, [0,1,1] is 9.7 here against 9.5 there. Readers
 * get the right figures only by constructing this class rather than its neighbour.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PE1E5_8xS_125PN1E5 : TableBase
    {
        /// <summary>
        /// Like its neighbour, the constructor allocates a new array every time, so changing one
        /// instance's Data leaves other instances untouched.
        /// </summary>
        public SensibleHeatCapacityU_125PE1E5_8xS_125PN1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The layout is [slab, row, column]. Row 0 of each slab lists the column keys after a
            // corner cell carrying the slab key (23 to 32), and column 0 lists the row keys 16, 19
            // and 22. For example, _data[4,3,5] = 8.3 lies under slab key 32, row key 22 and
            // column key 46. Along each data row the figures mostly fall toward the 46 column, as
            // in slab 0, row 16, which runs from 9.7 down to 7.7.
            Single?[,,] _data =new Single?[5,4,6] {
{
{new Single?(23f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(9.7f),new Single?(9.7f),new Single?(9.4f),new Single?(9.2f),new Single?(7.7f)},
{new Single?(19f),new Single?(7.4f),new Single?(7.4f),new Single?(7.1f),new Single?(6.9f),new Single?(5.5f)},
{new Single?(22f),new Single?(5.1f),new Single?(5.2f),new Single?(4.9f),new Single?(4.6f),new Single?(3.3f)},
},
{
{new Single?(25f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(11.5f),new Single?(11.6f),new Single?(11.2f),new Single?(11f),new Single?(8.6f)},
{new Single?(19f),new Single?(9.1f),new Single?(9.2f),new Single?(8.9f),new Single?(8.6f),new Single?(7.1f)},
{new Single?(22f),new Single?(6.8f),new Single?(6.8f),new Single?(6.6f),new Single?(6.3f),new Single?(5f)},
},
{
{new Single?(27f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(13.4f),new Single?(13.5f),new Single?(13.1f),new Single?(12.2f),new Single?(8.9f)},
{new Single?(19f),new Single?(11.1f),new Single?(11f),new Single?(10.6f),new Single?(10.4f),new Single?(8.8f)},
{new Single?(22f),new Single?(8.7f),new Single?(8.7f),new Single?(8.4f),new Single?(8.1f),new Single?(6.6f)},
},
{
{new Single?(29f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(13.8f),new Single?(13.8f),new Single?(13.3f),new Single?(12.4f),new Single?(9f)},
{new Single?(19f),new Single?(12.7f),new Single?(12.7f),new Single?(12.4f),new Single?(12.1f),new Single?(9.7f)},
{new Single?(22f),new Single?(10.4f),new Single?(10.4f),new Single?(10.1f),new Single?(9.7f),new Single?(8.3f)},
},
{
{new Single?(32f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(14f),new Single?(14f),new Single?(13.5f),new Single?(12.6f),new Single?(9.2f)},
{new Single?(19f),new Single?(12.9f),new Single?(12.9f),new Single?(12.6f),new Single?(12.3f),new Single?(9.8f)},
{new Single?(22f),new Single?(10.5f),new Single?(10.5f),new Single?(10.3f),new Single?(9.9f),new Single?(8.3f)},
},
};
            // Data receives the whole array, including its key row and key column, once the
            // literal is complete.
            Data = _data;
        }
    }
}
