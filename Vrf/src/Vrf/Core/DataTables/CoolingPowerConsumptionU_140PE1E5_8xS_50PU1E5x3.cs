/*
 * Hands TableBase a fixed three-dimensional table of nullable floats and a note on where the
 * figures came from, both set in the constructor. The class has no logic of its own. Any lookup
 * over Data is left to TableBase and to code that reads it. Changing a figure here changes only
 * what that reading code receives.
 */
namespace Vrf.Core.DataTables
{
    /// <seealso cref="TableBase" />
    /// <summary>
    /// CoolingPowerConsumption for Universal Models 
    /// </summary>	
    internal class CoolingPowerConsumptionU_140PE1E5_8xS_50PU1E5x3 : TableBase
    {
        /// <summary>
        /// Each instance builds its own new array and sets both inherited members, so no two
        /// instances share one table object.
        /// </summary>
        public CoolingPowerConsumptionU_140PE1E5_8xS_50PU1E5x3()
        {
            // Comment only records the source of the figures. Nothing in this class reads it, so
            // editing it does not change the table.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The array is 5 × 4 × 6. Each of the five blocks opens with a row whose first cell
            // (23, 25, 27, 29 or 32) marks that block. That row's other five cells (25, 30, 35,
            // 40, 46) head the columns. The next three rows start with 16, 19 or 22 and give five
            // values under those headings. For example, block 25, row 19, column 35 reads 5.90.
            // Every row must keep six cells, or the rectangular initializer will not compile.
            var list = new float?[, ,] 
            {
                //Compensation ratio
                {
                    // Te
                    //      Ta  10    14      20      26      30      36
                    //Size
                    //300RPU1E5
                    {23.0f,	  25.0f,   30.0f,    35.0f,    40.0f,    46.0f}, 

                    //335+280+225RP5
                    {16.00f,	4.87f,	 5.23f,	5.56f,	5.79f,	4.73f},
                    {19.00f,	5.08f,	 5.46f,	5.80f,	6.04f,	4.93f},
                    {22.00f,	5.25f,	 5.64f,	6.00f,	6.25f,	5.10f},
                },
                {
                    // Te
                    //      Ta  10    14      20      26      30      36
                    //Size
                    //300RPU1E5
                    {25.0f, 25.0f, 30.0f,	    35.0f,    40.0f,    46.0f},
                    //335+280+225RPU1E5 -- DATA1 
                    {16.00f,	4.95f,	5.32f,	5.66f,	5.88f,	4.81f},
                    {19.00f,	5.16f,	5.55f,	5.90f,	6.14f,	5.02f},
                    {22.00f,	5.34f,	5.74f,	6.11f,	6.35f,	5.19f},
                },
                {
                    // Te
                    //      Ta  10    14      20      26      30      36
                    //Size
                    //300RPU1E5
                    {27.0f,	  25.0f,   30.0f,    35.0f,    40.0f,    46.0f}, 
                    //335+280+225RPU1E5
                    {16.00f,	5.03f,	5.41f,	5.75f,	5.98f,	4.89f},
                    {19.00f,	5.25f,	5.64f,	6.00f,	6.24f,	5.10f},
                    {22.00f,	5.43f,	5.83f,	6.21f,	6.46f,	5.28f},
                },
                {
                    // Te
                    //      Ta  10    14      20      26      30      36
                    //Size
                    //300RPU1E5
                    {29.0f,	  25.0f,   30.0f,    35.0f,    40.0f,    46.0f}, 
                    //335+280+225RPU1E5
                    {16.00f,	5.05f,	5.42f,	5.77f,	6.00f,	4.90f},
                    {19.00f,	5.26f,	5.65f,	6.01f,	6.26f,	5.11f},
                    {22.00f,	5.44f,	5.85f,	6.22f,	6.47f,	5.29f},
                },
                {
                    // Te
                    //      Ta  10    14      20      26      30      36
                    //Size
                    //300RPU1E5
                    {32.0f,	  25.0f,   30.0f,    35.0f,    40.0f,    46.0f}, 
                    //335+280+225RPU1E5
                    {16.00f,	5.06f,	5.43f,	5.78f,	6.01f,	4.91f},
                    {19.00f,	5.28f,	5.67f,	6.03f,	6.27f,	5.13f},
                    {22.00f,	5.46f,	5.86f,	6.24f,	6.49f,	5.30f}
                }
            };
            // Data is assigned only after the whole array is built, so TableBase never holds a
            // partial table. The heading rows stay inside the same array as the values.
            Data = list;
        }
    }
}
