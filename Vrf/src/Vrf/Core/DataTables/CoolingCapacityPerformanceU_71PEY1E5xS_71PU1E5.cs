/*
 * Builds a fixed lookup table of float values for one unit pairing and stores it in the inherited
 * Data member, along with a text label in Comment. The constructor only fills in constant values
 * and reads no input, so every instance holds the same numbers.
 */
namespace Vrf.Core.DataTables
{
    class CoolingCapacityPerformanceU_71PEY1E5xS_71PU1E5 : TableBase
    {
        public CoolingCapacityPerformanceU_71PEY1E5xS_71PU1E5()
        {
            Comment = @"FROM SM830211-11CE_captables.pdf";

            // The array is indexed [slice, row, column] and holds 5 slices of 4 rows by 6 columns
            // each, with an h label on each slice. Across the slices only the first value of row 0
            // changes (23, 25, 27, 29, 32), and rows 1 to 3 repeat unchanged, so whichever slice
            // is picked, those rows give the same numbers. In rows 1 to 3 the first column (16,
            // 19, 22) stands apart from the rest of the row, which runs from 9.2 down to 5.5.
            // Leading zeros such as 07.9 are plain decimals (7.9).
            float?[, ,] networkData =
            {
                { // 0 h=0
                    {(float?) 23.0, (float?) 25.0, (float?) 30.0, (float?) 35.0, (float?) 40.0, (float?) 43.0 }, // 0 KW
                    {(float?) 16.0, (float?) 07.9, (float?) 07.5, (float?) 07.2, (float?) 06.1, (float?) 05.5 }, // 0 EER
                    {(float?) 19.0, (float?) 08.5, (float?) 08.1, (float?) 07.7, (float?) 06.5, (float?) 05.9 }, // 0 5 EER
                    {(float?) 22.0, (float?) 09.2, (float?) 08.8, (float?) 08.4, (float?) 07.1, (float?) 06.4 }  // 10 EER
                } ,
                { // 1 h=10
                    {(float?) 25.0, (float?) 25.0, (float?) 30.0, (float?) 35.0, (float?) 40.0, (float?) 43.0 }, // 0 KW
                    {(float?) 16.0, (float?) 07.9, (float?) 07.5, (float?) 07.2, (float?) 06.1, (float?) 05.5 }, // 0 EER
                    {(float?) 19.0, (float?) 08.5, (float?) 08.1, (float?) 07.7, (float?) 06.5, (float?) 05.9 }, // 0 5 EER
                    {(float?) 22.0, (float?) 09.2, (float?) 08.8, (float?) 08.4, (float?) 07.1, (float?) 06.4 }  // 10 EER
                } ,
                { // 2 h=20
                    {(float?) 27.0, (float?) 25.0, (float?) 30.0, (float?) 35.0, (float?) 40.0, (float?) 43.0 }, // 0 KW
                    {(float?) 16.0, (float?) 07.9, (float?) 07.5, (float?) 07.2, (float?) 06.1, (float?) 05.5 }, // 0 EER
                    {(float?) 19.0, (float?) 08.5, (float?) 08.1, (float?) 07.7, (float?) 06.5, (float?) 05.9 }, // 0 5 EER
                    {(float?) 22.0, (float?) 09.2, (float?) 08.8, (float?) 08.4, (float?) 07.1, (float?) 06.4 }  // 10 EER
                } ,
                { // 3 h=30
                    {(float?) 29.0, (float?) 25.0, (float?) 30.0, (float?) 35.0, (float?) 40.0, (float?) 43.0 }, // 0 KW
                    {(float?) 16.0, (float?) 07.9, (float?) 07.5, (float?) 07.2, (float?) 06.1, (float?) 05.5 }, // 0 EER
                    {(float?) 19.0, (float?) 08.5, (float?) 08.1, (float?) 07.7, (float?) 06.5, (float?) 05.9 }, // 0 5 EER
                    {(float?) 22.0, (float?) 09.2, (float?) 08.8, (float?) 08.4, (float?) 07.1, (float?) 06.4 }  // 10 EER
                } ,
                { // 4 h=40
                    {(float?) 32.0, (float?) 25.0, (float?) 30.0, (float?) 35.0, (float?) 40.0, (float?) 43.0 }, // 0 KW
                    {(float?) 16.0, (float?) 07.9, (float?) 07.5, (float?) 07.2, (float?) 06.1, (float?) 05.5 }, // 0 EER
                    {(float?) 19.0, (float?) 08.5, (float?) 08.1, (float?) 07.7, (float?) 06.5, (float?) 05.9 }, // 0 5 EER
                    {(float?) 22.0, (float?) 09.2, (float?) 08.8, (float?) 08.4, (float?) 07.1, (float?) 06.4 }  // 10 EER
                } 
            };

            // The local array is assigned as built, so the table's shape (5, 4, 6) comes only from
            // the initializer above. Adding a row or column to one slice means adding it to every
            // slice, because C# rejects a ragged initializer for a rectangular [, ,] array.
            Data = networkData;

        }
    }

}
