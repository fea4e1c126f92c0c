/*
 * Gives TableBase a second fixed 5 by 4 by 6 table for a different unit pairing, built the same
 * way as the PK1E5 table. The constructor sets Comment, fills the array inline and stores it in
 * Data, and the class has no other state or logic.
 */
#region Using Directives
using System.Xml.Serialization;
#endregion

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_60PE1E5xS_60PN1E5 : TableBase
    {
        /// <summary>
        /// Setup default data for 60 PN1E5
        /// </summary>
        public SensibleHeatCapacityU_60PE1E5xS_60PN1E5()
        {
            // Comment carries the same source note as the PK1E5 table and is set before Data.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            
            // The first row and first column of each block repeat the PK1E5 table's layout. C#
            // rejects a rectangular initializer whose inner lists differ in length, so every row
            // must keep six entries, although the trailing comma after the first block's last row
            // is legal. The blocks keyed 29 and 32 again share identical rows.
            float?[,,] data =
            {
                {
                    { 23, 25, 30, 35, 40, 46 },
                    { 16, 6, 5.9f, 5.8f, 5.7f, 5.5f },
                    { 19,    4.2f, 4.2f, 4.1f, 4, 3.9f },
                    { 22, 2.6f, 2.6f, 2.5f, 2.4f, 2.3f },

                }, {
                    { 25, 25, 30, 35, 40, 46 },
                    { 16, 7.1f, 6.9f, 6.8f, 6.6f, 6.2f },
                    { 19, 5.3f, 5.2f, 5.1f, 4.9f, 4.8f },
                    { 22, 3.5f, 3.6f, 3.5f, 3.3f, 3.2f }
                }, {
                    { 27, 25, 30, 35, 40, 46 },
                    { 16, 7.2f, 7,    6.8f, 6.6f, 6.2f },
                    { 19, 6.2f, 6.1f, 6,    6, 5.9f },
                    { 22, 4.6f, 4.5f, 4.4f, 4.3f, 4.2f }
                }, {
                    { 29, 25, 30, 35, 40, 46 },
                    { 16, 7.2f, 7,    6.8f, 6.6f, 6.2f },
                    { 19, 7.1f, 7.1f,   7.1f,   6.8f,   6.5f },
                    { 22, 5.5f, 5.4f, 5.4f, 5.3f, 5.1f }
                },
                {
                    { 32, 25, 30, 35, 40, 46 },
                    { 16, 7.2f, 7, 6.8f, 6.6f, 6.2f },
                    { 19, 7.1f, 7.1f,   7.1f,   6.8f,   6.5f },
                    { 22, 5.5f, 5.4f,   5.4f,   5.3f,   5.1f }
                }
            };
            // Whole numbers such as 6 convert implicitly to float?, but fractional literals need
            // the f suffix because double has no implicit conversion to float.
            Data = data;
        }
    }
}
