/*
 * Holds one fixed grid of sensible heat capacity figures as a TableBase subclass. The constructor
 * builds a nullable float array from literal values and stores it, together with a source note, in
 * the inherited Comment and Data members. Nothing is computed here, and how the grid is read or
 * interpolated is left to whatever consumes Data.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PE1E5_8xS_125PF1E5 : TableBase
    {
        /// <summary>
        /// Each construction builds a fresh array from the literal, so separate instances never
        /// share table storage.
        /// </summary>
        public SensibleHeatCapacityU_125PE1E5_8xS_125PF1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The grid is indexed [slab, row, column]. In every slab, row 0 holds the column keys
            // 25, 30, 35, 40 and 46 after the corner, and column 0 holds the row keys 16, 19 and
            // 22. The corner cell holds the slab's own key, which rises 23, 25, 27, 29, 32 across
            // the five slabs. For example, _data[2,1,3] = 12.8 sits under slab key 27, row key 16
            // and column key 35. Every cell has a value, although the element type allows null.
            Single?[,,] _data =new Single?[5,4,6] {
{
{new Single?(23f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(9.5f),new Single?(9.6f),new Single?(9.3f),new Single?(9f),new Single?(7.6f)},
{new Single?(19f),new Single?(7.2f),new Single?(7.3f),new Single?(7f),new Single?(6.7f),new Single?(5.3f)},
{new Single?(22f),new Single?(5f),new Single?(5f),new Single?(4.8f),new Single?(4.5f),new Single?(3.2f)},
},
{
{new Single?(25f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(11.4f),new Single?(11.4f),new Single?(11f),new Single?(10.8f),new Single?(8.6f)},
{new Single?(19f),new Single?(9f),new Single?(9f),new Single?(8.6f),new Single?(8.4f),new Single?(7f)},
{new Single?(22f),new Single?(6.7f),new Single?(6.7f),new Single?(6.4f),new Single?(6.1f),new Single?(4.8f)},
},
{
{new Single?(27f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(13.2f),new Single?(13.3f),new Single?(12.8f),new Single?(12.2f),new Single?(8.9f)},
{new Single?(19f),new Single?(10.8f),new Single?(10.8f),new Single?(10.5f),new Single?(10.2f),new Single?(8.7f)},
{new Single?(22f),new Single?(8.5f),new Single?(8.5f),new Single?(8.2f),new Single?(7.9f),new Single?(6.4f)},
},
{
{new Single?(29f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(13.8f),new Single?(13.8f),new Single?(13.3f),new Single?(12.4f),new Single?(9f)},
{new Single?(19f),new Single?(12.5f),new Single?(12.6f),new Single?(12.2f),new Single?(11.9f),new Single?(9.7f)},
{new Single?(22f),new Single?(10.2f),new Single?(10.2f),new Single?(9.9f),new Single?(9.6f),new Single?(8f)},
},
{
{new Single?(32f),new Single?(25f),new Single?(30f),new Single?(35f),new Single?(40f),new Single?(46f)},
{new Single?(16f),new Single?(14f),new Single?(14f),new Single?(13.5f),new Single?(12.6f),new Single?(9.2f)},
{new Single?(19f),new Single?(12.7f),new Single?(12.8f),new Single?(12.3f),new Single?(12.1f),new Single?(9.8f)},
{new Single?(22f),new Single?(10.3f),new Single?(10.4f),new Single?(10f),new Single?(9.8f),new Single?(8.1f)},
},
};
            // Assigning the finished local in one statement gives Data the complete 5x4x6 grid,
            // with the key cells and the figures together in one array.
            Data = _data;
        }
    }
}
