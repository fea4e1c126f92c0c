/*
 * Supplies a second cooling-capacity table with the same 5 by 4 by 6 nullable-float layout and the
 * same axis keys as its sibling. Only the body values and the cited source differ. The constructor
 * fills the array and assigns it to the inherited Data member.
 */
using System;
using DataType = System.Nullable<float>;

namespace Vrf.Core.DataTables {
    internal class CoolingCapacityPerformanceU_140PE1E5_8xS_71PT2E5x2 : TableBase {
        public CoolingCapacityPerformanceU_140PE1E5_8xS_71PT2E5x2 () {
            // Besides Data, this source note is the only inherited state the constructor sets.
            Comment = "FROM SM830211-11CE_captables.pdf";
            // Tia ( DB / WB )  
            DataType[, , ] data = new DataType[5, 4, 6] { 
                    { 
                        { 23.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                        { 16.0f,   13.6f,   13.6f,   13.1f,   12.2f,    8.9f },
                        { 19.0f,   14.6f,   14.6f,   14.0f,   13.0f,    9.5f },
                        { 22.0f,   16.0f,   16.0f,   15.4f,   14.3f,   10.4f },
                    }, 
                    { 
                        { 25.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                        { 16.0f,   14.1f,   14.1f,   13.6f,   12.6f,    9.2f },
                        { 19.0f,   15.1f,   15.1f,   14.5f,   13.5f,    9.9f },
                        { 22.0f,   16.5f,   16.5f,   15.9f,   14.8f,   10.8f },
                    }, 
                    { 
                        { 27.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                        { 16.0f,   14.6f,   14.6f,   14.0f,   13.1f,    9.5f },
                        { 19.0f,   15.6f,   15.6f,   15.0f,   14.0f,   10.2f },
                        { 22.0f,   17.1f,   17.1f,   16.4f,   15.3f,   11.2f },
                    }, 
                    { 
                        { 29.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                        { 16.0f,   14.8f,   14.8f,   14.3f,   13.3f,    9.7f },
                        { 19.0f,   15.8f,   15.8f,   15.2f,   14.2f,   10.4f },
                        { 22.0f,   17.3f,   17.3f,   16.7f,   15.5f,   11.3f },
                    }, 
                    { 
                        { 32.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                        { 16.0f,   15.0f,   15.0f,   14.5f,   13.4f,    9.8f },
                        { 19.0f,   16.1f,   16.1f,   15.4f,   14.4f,   10.5f },
                        { 22.0f,   17.6f,   17.6f,   16.9f,   15.7f,   11.5f },
                    },
            };
            // Reading the body: in slab 23, row key 16 runs 13.6, 13.6, 13.1, 12.2, 8.9 across
            // column keys 25 to 46. Column key 25 gives 13.6, 14.6, 16.0 for row keys 16, 19, 22.
            // Columns 1 and 2 are equal in every row, for example 14.1 and 14.1 in slab 25. Row
            // 16, column 1 climbs from 13.6 in slab 23 to 15.0 in slab 32.
            Data = data;
        }
    }
}
