/*
 * Builds a fixed cooling-capacity table as a 5 by 4 by 6 array of nullable floats and hands it,
 * with a source note, to the inherited TableBase members Comment and Data. Each 4 by 6 slab
 * carries its own axis values inside it, so keys and body values share one array.
 */
using System;
using DataType = System.Nullable<float>;

namespace Vrf.Core.DataTables {
    internal class CoolingCapacityPerformanceU_140PE1E5_8xS_71PT1E5x2 : TableBase {
        public CoolingCapacityPerformanceU_140PE1E5_8xS_71PT1E5x2 () {
            // Comment only records which document the figures below come from; nothing in this
            // constructor reads it back.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // ToA
            // Tia ( DB / WB )  
            DataType[, , ] data = new DataType[5, 4, 6] {
                { 
                    { 23.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                    { 16.0f,   14.1f,   14.1f,   13.6f,   12.6f,    9.2f },
                    { 19.0f,   15.1f,   15.1f,   14.5f,   13.5f,    9.8f },
                    { 22.0f,   16.5f,   16.5f,   15.9f,   14.8f,   10.8f },
                }, 
                { 
                    { 25.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                    { 16.0f,   14.6f,   14.6f,   14.0f,   13.1f,    9.5f },
                    { 19.0f,   15.6f,   15.6f,   15.0f,   13.9f,   10.2f },
                    { 22.0f,   17.1f,   17.1f,   16.4f,   15.3f,   11.2f },
                }, 
                { 
                    { 27.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                    { 16.0f,   15.1f,   15.1f,   14.5f,   13.5f,    9.9f },
                    { 19.0f,   16.1f,   16.1f,   15.5f,   14.4f,   10.5f },
                    { 22.0f,   17.7f,   17.7f,   17.0f,   15.8f,   11.5f },
                }, 
                { 
                    { 29.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                    { 16.0f,   15.3f,   15.3f,   14.7f,   13.7f,   10.0f },
                    { 19.0f,   16.4f,   16.4f,   15.7f,   14.6f,   10.7f },
                    { 22.0f,   17.9f,   17.9f,   17.2f,   16.0f,   11.7f },
                }, 
                { 
                    { 32.0f,   25.0f,   30.0f,   35.0f,   40.0f,   46.0f },
                    { 16.0f,   15.5f,   15.5f,   14.9f,   13.9f,   10.2f },
                    { 19.0f,   16.6f,   16.6f,   16.0f,   14.8f,   10.9f },
                    { 22.0f,   18.2f,   18.2f,   17.5f,   16.3f,   11.9f },
                },
            };
            // Layout by example: data[0,0,0] is 23 and data[4,0,0] is 32, which is the key that
            // differs per slab. Row 0, columns 1 to 5 hold 25, 30, 35, 40, 46 in every slab, and
            // column 0 of rows 1 to 3 holds 16, 19, 22. So data[0,1,5] = 9.2 pairs slab key 23,
            // row key 16 and column key 46. Every cell is filled, so none of the nullable entries
            // is null.
            Data = data;
        }
    }
}
