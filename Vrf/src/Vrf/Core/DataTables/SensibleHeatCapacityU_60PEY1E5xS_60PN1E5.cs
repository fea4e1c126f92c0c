/*
 * Holds a fixed grid of floats copied from the PDF named in Comment, built once by the constructor
 * and stored in the inherited Data property.
 */
using System;

namespace Vrf.Core.DataTables
{
   class SensibleHeatCapacityU_60PEY1E5xS_60PN1E5 : TableBase
    {
        public SensibleHeatCapacityU_60PEY1E5xS_60PN1E5()
        {
            //FROM FILE SM830211-05_captables.pdf
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each block's row 0 is its label then five column values, and rows 1 to 3 each start
            // with a row value; data[1,2,3] is 5.0 (block 25.0, row 19.0, column 35.0). Blocks
            // 29.0 and 32.0 hold identical values.
            Nullable<float>[,,] data = new Nullable<float>[5, 4, 6]
            {{//OD_db_C//
 {23.0f,25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f, 5.9f, 5.8f, 5.6f, 4.7f, 4.4f},
 {19.0f, 4.3f, 4.2f, 4.1f, 3.5f, 3.2f},
 {22.0f, 2.8f, 2.7f, 2.6f, 2.2f, 2.0f}
            },{//OD_db_C//
 {25.0f,25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f, 7.0f, 6.7f, 6.5f, 5.5f, 5.0f},
 {19.0f, 5.4f, 5.2f, 5.0f, 4.3f, 4.0f},
 {22.0f, 3.8f, 3.7f, 3.6f, 3.0f, 2.8f}
            },{//OD_db_C//
 {27.0f, 25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f,  7.1f,  6.8f, 6.5f, 5.5f, 5.0f},
 {19.0f,  6.4f,  6.1f, 6.0f, 5.2f, 4.8f},
 {22.0f,  4.9f,  4.7f, 4.5f, 3.9f, 3.6f}
            },{//OD_db_C//
 {29.0f, 25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f,  7.1f,  6.8f, 6.5f, 5.5f, 5.0f},
 {19.0f,  7.3f,  7.1f, 7.0f, 5.9f, 5.4f},
 {22.0f,  5.9f,  5.7f, 5.5f, 4.9f, 4.5f}
            },{ //OD_db_C//
 {32.0f, 25.0f, 30.0f,35.0f,40.0f,43.0f},
 {16.0f,  7.1f,  6.8f, 6.5f, 5.5f, 5.0f},
 {19.0f,  7.3f,  7.1f, 7.0f, 5.9f, 5.4f},
 {22.0f,  5.9f,  5.7f, 5.5f, 4.9f, 4.5f}


            }};
            Data = data;
        }
    }
}
