/*
 * Supplies a fixed three-dimensional number table to TableBase. The constructor records a source
 * note in Comment, builds a 5 by 4 by 6 nullable float array inline and assigns it to Data, and
 * any lookup on the table is left to TableBase.
 */
#region Using Directives
using System.Xml.Serialization;
#endregion

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_60PE1E5xS_60PK1E5 : TableBase
    {
        /// <summary>
        /// Setup default data for 60 PK1E5
        /// </summary>
        public SensibleHeatCapacityU_60PE1E5xS_60PK1E5()
        {
            // Comment is only a text note on where the numbers came from, and nothing in this
            // constructor reads it back.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Each of the five blocks is 4 rows by 6 columns: cell [b,0,0] is 23, 25, 27, 29 or
            // 32, row 0 then repeats 25 to 46, and rows 1 to 3 start with 16, 19 and 22. The
            // blocks keyed 29 and 32 hold identical rows.
            float?[,,] data =
            {
                {
                    { 23, 25, 30, 35, 40, 46 },
                    { 16, 5.6f, 5.5f, 5.4f, 5.3f, 5.1f },
                    { 19,    4.1f, 4,    4,    3.9f,   3.8f },
                    { 22, 2.7f, 2.7f,   2.6f,   2.5f, 2.4f },

                }, {
                    { 25, 25, 30, 35, 40, 46 },
                    { 16, 6.5f, 6.3f, 6.2f, 6.1f, 6 },
                    { 19, 4.9f, 4.8f, 4.7f, 4.7f, 4.5f },
                    { 22, 3.5f, 3.4f, 3.3f, 3.3f, 3.1f }
                }, {
                    { 27, 25, 30, 35, 40, 46 },
                    { 16, 7.2f, 7,    6.8f, 6.6f, 6.2f },
                    { 19, 5.7f, 5.7f, 5.6f, 5.4f, 5.3f },
                    { 22,    4.4f,   4.3f, 4.2f,   4, 3.9f }
                }, {
                    { 29, 25, 30, 35, 40, 46 },
                    { 16, 7.2f, 7,    6.8f, 6.6f, 6.2f },
                    { 19, 6.6f, 6.5f, 6.4f, 6.2f, 6.1f },
                    { 22, 5.2f, 5.1f,   5,    4.9f, 4.8f }
                },
                {
                    { 32, 25, 30, 35, 40, 46 },
                    { 16, 7.2f, 7,    6.8f, 6.6f, 6.2f },
                    { 19, 6.6f, 6.5f, 6.4f, 6.2f, 6.1f },
                    { 22, 5.2f, 5.1f, 5, 4.9f, 4.8f }
                }
            };
            // Data gets the finished array in one step, and every cell in it holds a value, so
            // none is null.
            Data = data;
        }
}
}
