/*
 * Sets up one fixed lookup grid of nullable floats in the constructor and exposes it through the
 * Data and Comment members inherited from TableBase, with no lookup logic of its own. The grid has
 * five blocks, each a header row followed by three data rows of six cells. Keys rise along every
 * axis: block keys run 23, 25, 27, 29, 32 in cell [b,0,0]; row keys 16, 19, 22 in column 0; column
 * keys 25, 30, 35, 40, 43 in the header row, which the source comments call outdoor air
 * temperatures.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Internal, so only code in the same assembly can create it; all of its state lives in the
    /// base-class members that the constructor fills.
    /// </summary>
    internal class CoolingCapacityPerformanceU_140PEY1E8xS_140PT1E5 : TableBase
    {
        /// <summary>
        /// Every instance allocates its own copy of the grid, so changing one instance's Data does
        /// not touch another's.
        /// </summary>
        public CoolingCapacityPerformanceU_140PEY1E8xS_140PT1E5()
        {
            // Comment holds only the name of the source document; the numbers themselves are all
            // in the grid below.
            this.Comment = @"FROM SM830211-11CE_captables.pdf";
            // The rectangular initializer makes Data 5 x 4 x 6, and a row with one cell too many
            // or too few will not compile. Index it as Data[block, row, column]: row 0 and column
            // 0 hold keys, so readings start at [b,1,1]. For example, Data[2,1,3] has block key
            // 27, row key 16 and column key 15+20 = 35, which gives 14.5. The 15+N sums are
            // integer constants converted to float?, so 15+28 is stored as 43.
            Data = new float?[,,] {
                
                //[0, 0,   ]
                {
                    { //Outdoor air temperature , Indoor air temperature 15 C
                        23,
                        15+10, //25
                        15+15, //30
                        15+20, // 35
                        15+25, //40
                        15+28, //43
                    },
                    { 16,   14.1f,     14.1f,     13.6f,     12.6f,     9.2f, },
                    { 19,   15.1f,     15.1f,     14.5f,     13.5f,     9.8f, },
                    { 22,   16.5f,     16.5f,     15.9f,     14.8f,     10.8f, },
                },
                
                //[1,0,]
                {
                    {  //Outdoor air temperature , Indoor air temperature 15 C
                        25,
                        15+10, //25
                        15+15, //30
                        15+20, //35
                        15+25, //40
                        15+28, //43
                    },
                    {
                        16, 14.6f, 14.6f, 14f, 13.1f, 9.5f, },
                    { 19, 15.6f, 15.6f, 15f, 13.9f, 10.2f, },
                    { 22, 17.1f, 17.1f, 16.4f, 15.3f, 11.2f, },
                },
                
                //[2,0,]
                {
                    {  //Outdoor air temperature , Indoor air temperature 15 C
                        27,
                        15+10, //25
                        15+15, //30
                        15+20, //35
                        15+25, //40
                        15+28, //43
                    },
                    {
                        16, 15.1f, 15.1f, 14.5f, 13.5f, 9.9f, },
                    {
                        19, 16.1f, 16.1f, 15.5f, 14.4f, 10.5f, },
                    {
                        22, 17.7f, 17.7f, 17f, 15.8f, 11.5f, },
                },
                
                //[3,0,]
                {
                    {  //Outdoor air temperature , Indoor air temperature 15 C
                        29,
                        15+10, //25
                        15+15, //30
                        15+20, //35
                        15+25, //40
                        15+28, //43
                    },
                    {
                        16, 15.3f, 15.3f, 14.7f, 13.7f, 10f, },
                    {
                        19, 16.4f, 16.4f, 15.7f, 14.6f, 10.7f, },
                    {
                        22, 17.9f, 17.9f, 17.2f, 16f, 11.7f, },
                },
                
                //[4,0,]
                {
                    { //Outdoor air temperature , Indoor air temperature 15 C
                        32,
                        15+10, //25
                        15+15, //30
                        15+20, //35
                        15+25, //40
                        15+28, //43
                    },
                    {
                        16, 15.5f, 15.5f, 14.9f, 13.9f, 10.2f, },
                    {
                        19, 16.6f, 16.6f, 16f, 14.8f, 10.9f, },
                    {
                        22, 18.2f, 18.2f, 17.5f, 16.3f, 11.9f, }
                },
            };
        }
    }
}
