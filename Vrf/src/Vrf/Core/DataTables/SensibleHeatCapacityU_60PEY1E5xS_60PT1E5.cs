/*
 * Stores one constant grid of floats, taken from the PDF named in Comment, into the inherited Data
 * property when an instance is constructed.
 */
using System;

namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_60PEY1E5xS_60PT1E5 : TableBase
    {
        public SensibleHeatCapacityU_60PEY1E5xS_60PT1E5()
        {
            //FROM FILE SM830211-05_captables.pdf
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The initializer must fill exactly 5 blocks of 4 rows by 6 columns or it won't
            // compile; within a block, row 0 gives the label and column values and column 0 the
            // row values, so data[1,2,3] is 4.7 (block 25.0, row 19.0, column 35.0).
            Nullable<float>[,,] data = new Nullable<float>[5, 4, 6]
            {{//OD_db_C//
 {23.0f,25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f, 5.4f, 5.3f, 5.1f, 4.3f, 4.0f},
 {19.0f, 4.2f, 4.0f, 3.9f, 3.3f, 3.0f},
 {22.0f, 2.9f, 2.7f, 2.6f, 2.2f, 2.0f}
            },{//OD_db_C//
 {25.0f,25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f, 6.3f, 6.1f, 5.9f, 5.0f, 4.6f},
 {19.0f, 4.9f, 4.8f, 4.7f, 4.0f, 3.7f},
 {22.0f, 3.8f, 3.6f, 3.4f, 2.9f, 2.7f}
            },{//OD_db_C//
 {27.0f, 25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f,  7.1f,  6.8f, 6.5f, 5.5f, 5.0f},
 {19.0f,  5.8f,  5.5f, 5.4f, 4.7f, 4.4f},
 {22.0f,  4.5f,  4.4f, 4.2f, 3.7f, 3.4f}
            },{//OD_db_C//
 {29.0f, 25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f,  7.1f,  6.8f, 6.5f, 5.5f, 5.0f},
 {19.0f,  6.6f,  6.4f, 6.2f, 5.4f, 5.0f},
 {22.0f,  5.4f,  5.2f, 5.0f, 4.3f, 4.0f}
            },{//OD_db_C//
 {32.0f, 25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f,  7.1f,  6.8f, 6.5f, 5.5f, 5.0f},
 {19.0f,  6.6f,  6.4f, 6.2f, 5.4f, 5.0f},
 {22.0f,  5.4f,  5.2f, 5.0f, 4.3f, 4.0f}


            }};
            Data = data;
        }
    }
}
