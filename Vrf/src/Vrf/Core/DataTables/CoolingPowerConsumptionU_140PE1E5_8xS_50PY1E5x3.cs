/*
 * Gives TableBase a fixed three-dimensional table of nullable floats and a source note, both set
 * when the object is constructed. Its numbers match
 * CoolingPowerConsumptionU_140PE1E5_8xS_50PU1E5x3 cell for cell. Editing one class therefore does
 * not update the other. How the table is searched is up to TableBase and its callers.
 */
namespace Vrf.Core.DataTables
{
    /// <seealso cref="TableBase" />
    /// <summary>
    /// CoolingPowerConsumption for Universal Models 
    /// </summary>	
    internal class CoolingPowerConsumptionU_140PE1E5_8xS_50PY1E5x3 : TableBase
    {
        /// <summary>
        /// A new array is created on every construction, so each instance owns a separate copy of
        /// the table.
        /// </summary>
        public CoolingPowerConsumptionU_140PE1E5_8xS_50PY1E5x3()
        {
            // Comment is descriptive text. This constructor does nothing else with it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The layout is five blocks of four rows by six cells. The first row of each block
            // carries a marker (23, 25, 27, 29 or 32) followed by five column headings (25, 30,
            // 35, 40, 46). Three rows follow, led by 16, 19 and 22, each with five values. For
            // example, block 32, row 22, column 40 reads 6.24. Nullable cells would allow gaps,
            // but every cell here is filled.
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
            // Data receives the complete array in one assignment at the end. Headings and values
            // travel together, so callers must skip the first row and first column themselves.
            Data = list;
        }
    }
}
