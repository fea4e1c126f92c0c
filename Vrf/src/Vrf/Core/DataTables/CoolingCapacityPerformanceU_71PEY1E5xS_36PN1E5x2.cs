/*
 * Builds a fixed lookup table of 120 nullable float values and passes it, with a note on where the
 * figures came from, to the inherited Comment and Data members of TableBase. All the work happens
 * in the constructor. It allocates a 5 by 4 by 6 array, writes every cell once in index order, and
 * assigns the array to Data as its last step. Because every cell is written, no entry stays null,
 * even though the element type allows it. No lookup happens here; the class only supplies values.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// No access modifier is given, so the class is internal and can only be used inside its own
    /// assembly.
    /// </summary>
    class CoolingCapacityPerformanceU_71PEY1E5xS_36PN1E5x2 : TableBase
    {
        public CoolingCapacityPerformanceU_71PEY1E5xS_36PN1E5x2()
        {
            // Holds only the source note. Editing it does not change any number stored below.
            Comment = "FROM SM830211-11CE_captables.pdf";
            // The sizes must cover the indices written below: 0 to 4, 0 to 3 and 0 to 5. Any write
            // outside them throws IndexOutOfRangeException during construction.
            var data = new float?[5, 4, 6];   // 第1次元: 性能　第2次元:出口冷水温度　第3次元:外気温度
            // 性能1
            data[0, 0, 0] =23;
            // From column 1 onwards, row 0 holds the rising series 25, 30, 35, 40, 43 in every
            // slice.
            data[0, 0, 1] = 25;
            data[0, 0, 2] = 30;
            data[0, 0, 3] = 35;
            data[0, 0, 4] = 40;
            data[0, 0, 5] = 43;
            // Column 0 of rows 1 to 3 holds 16, 19 and 22. Integer literals such as 16 convert
            // implicitly to float?.
            data[0, 1, 0] = 16;
            // Along a row the values fall as the column index grows, from 7.9 at column 1 to 5.5
            // at column 5. Down a column they grow with the row: 7.9, 8.5 and 9.2 at column 1.
            data[0, 1, 1] =7.9f;
            data[0, 1, 2] = 7.5f;
            data[0, 1, 3] = 7.2f;
            data[0, 1, 4] = 6.1f;
            data[0, 1, 5] = 5.5f;
            data[0, 2, 0] = 19 ;
            data[0, 2, 1] = 8.5f ;
            data[0, 2, 2] = 8.1f ;
            data[0, 2, 3] = 7.7f ;
            data[0, 2, 4] = 6.5f ;
            data[0, 2, 5] = 5.9f ;
            data[0, 3, 0] = 22 ;
            data[0, 3, 1] = 9.2f ;
            data[0, 3, 2] = 8.8f ;
            data[0, 3, 3] = 8.4f ;
            data[0, 3, 4] = 7.1f ;
            data[0, 3, 5] = 6.4f ;
            // 性能2
            data[1, 0, 0] =25;
            data[1, 0, 1] = 25;
            data[1, 0, 2] = 30;
            data[1, 0, 3] = 35;
            data[1, 0, 4] = 40;
            data[1, 0, 5] = 43;
            data[1, 1, 0] = 16;
            data[1, 1, 1] = 7.9f;
            data[1, 1, 2] = 7.5f;
            data[1, 1, 3] = 7.2f;
            data[1, 1, 4] = 6.1f;
            data[1, 1, 5] = 5.5f;
            data[1, 2, 0] = 19 ;
            data[1, 2, 1] = 8.5f ;
            data[1, 2, 2] = 8.1f ;
            data[1, 2, 3] = 7.7f ;
            data[1, 2, 4] = 6.5f ;
            data[1, 2, 5] = 5.9f ;
            data[1, 3, 0] = 22 ;
            data[1, 3, 1] = 9.2f ;
            data[1, 3, 2] = 8.8f ;
            data[1, 3, 3] = 8.4f ;
            data[1, 3, 4] = 7.1f ;
            data[1, 3, 5] = 6.4f ;
            // 性能3
            data[2, 0, 0] =27;
            data[2, 0, 1] = 25;
            data[2, 0, 2] = 30;
            data[2, 0, 3] = 35;
            data[2, 0, 4] = 40;
            data[2, 0, 5] = 43;
            data[2, 1, 0] = 16;
            data[2, 1, 1] = 7.9f;
            data[2, 1, 2] = 7.5f;
            data[2, 1, 3] = 7.2f;
            data[2, 1, 4] = 6.1f;
            data[2, 1, 5] = 5.5f;
            data[2, 2, 0] = 19;
            data[2, 2, 1] = 8.5f;
            data[2, 2, 2] = 8.1f;
            data[2, 2, 3] = 7.7f;
            data[2, 2, 4] = 6.5f;
            data[2, 2, 5] = 5.9f;
            data[2, 3, 0] = 22;
            data[2, 3, 1] = 9.2f;
            data[2, 3, 2] = 8.8f;
            data[2, 3, 3] = 8.4f;
            data[2, 3, 4] = 7.1f;
            data[2, 3, 5] = 6.4f;
            // 性能4
            data[3, 0, 0] = 29;
            data[3, 0, 1] = 25;
            data[3, 0, 2] = 30;
            data[3, 0, 3] = 35;
            data[3, 0, 4] = 40;
            data[3, 0, 5] = 43;
            data[3, 1, 0] = 16;
            data[3, 1, 1] = 7.9f;
            data[3, 1, 2] = 7.5f;
            data[3, 1, 3] = 7.2f;
            data[3, 1, 4] = 6.1f;
            data[3, 1, 5] = 5.5f;
            data[3, 2, 0] = 19;
            data[3, 2, 1] = 8.5f;
            data[3, 2, 2] = 8.1f;
            data[3, 2, 3] = 7.7f;
            data[3, 2, 4] = 6.5f;
            data[3, 2, 5] = 5.9f;
            data[3, 3, 0] = 22;
            data[3, 3, 1] = 9.2f;
            data[3, 3, 2] = 8.8f;
            data[3, 3, 3] = 8.4f;
            data[3, 3, 4] = 7.1f;
            data[3, 3, 5] = 6.4f;
            // 性能5
            data[4, 0, 0] = 32;
            data[4, 0, 1] =25;
            data[4, 0, 2] = 30;
            data[4, 0, 3] = 35;
            data[4, 0, 4] = 40;
            data[4, 0, 5] = 43;
            data[4, 1, 0] = 16;
            data[4, 1, 1] = 7.9f;
            data[4, 1, 2] = 7.5f;
            data[4, 1, 3] = 7.2f;
            data[4, 1, 4] = 6.1f;
            data[4, 1, 5] = 5.5f;
            data[4, 2, 0] = 19;
            data[4, 2, 1] = 8.5f;
            data[4, 2, 2] = 8.1f;
            data[4, 2, 3] = 7.7f;
            data[4, 2, 4] = 6.5f;
            data[4, 2, 5] = 5.9f;
            data[4, 3, 0] = 22;
            data[4, 3, 1] = 9.2f;
            data[4, 3, 2] = 8.8f;
            data[4, 3, 3] = 8.4f;
            data[4, 3, 4] = 7.1f;
            data[4, 3, 5] = 6.4f;


            // Assigned only after every cell is written. Adding a slice, row or column means
            // enlarging the array dimensions above first.
            Data = data;
        }
    }
}
