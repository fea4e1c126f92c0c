/*
 * Stores a fixed grid of figures and a label in the Data and Comment members reached through
 * TableBase once an instance is created.
 */
#region Using directives


#endregion

namespace Vrf.Core.DataTables
{
    internal class HeatingCapacityPerformanceU_100PE1E5_8xS_36PK1E5x3 : TableBase
    {
        public HeatingCapacityPerformanceU_100PE1E5_8xS_36PK1E5x3()
        {
            Comment = "FROM FILE SM830211-11CE_captables.pdf";
            // Four rows of six: a header-like row of 0, -5, 0, 6, 10, 15, then rows led by 16, 20
            // and 24, each with one figure copied across.
            Data = new float?[1, 4, 6] 
            {   
                {
                    { 
                            0,     -5, 0, 6, 10, 15
                    },
                    {
                        16, 15.1F, 15.1F, 15.1F, 15.1F, 15.1F
                    },
                    {
                        20, 14, 14, 14, 14, 14
                    },
                    {
                        24, 13.1F, 13.1F, 13.1F, 13.1F, 13.1F
                    }
                }
            };
        }
    }
}
