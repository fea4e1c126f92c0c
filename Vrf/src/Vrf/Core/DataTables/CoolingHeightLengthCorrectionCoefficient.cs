/*
 * Defines two correction tables as fixed float grids, each stored as a single slice in the
 * inherited Data member together with a label in Comment. Each grid has a header row and a header
 * column. Row 0 holds length steps of 10, and column 0 of every later row holds a signed height.
 * Column 1 is 1 in every data row under a header value of 0. Along each row, values fall as length
 * grows.
 */
namespace Vrf.Core.DataTables
{
    class CoolingHeightLengthCorrectionCoefficient20KwPACi : TableBase
    {
        public CoolingHeightLengthCorrectionCoefficient20KwPACi()
        {
            Comment = @"FROM FILE task list task 414";

            // One slice of 8 rows by 12 columns, with header lengths 10 to 100 in row 0 and
            // heights -30 to 30 in steps of 10 in column 0. For example, height 0 (row 4) at
            // length 50 (column 6) gives 0.915. Literals such as 001 and 000 are ordinary decimals
            // (1 and 0), since C# has no octal literals.
            float?[, ,] networkData =
            {
                { // 0 // height natural numbers
                    { (float?) 000, (float?) 000, (float?) 10,    (float?) 20, (float?) 30, (float?) 40, (float?) 50,    (float?) 60,    (float?) 70,    (float?) 80, (float?) 90, (float?) 100 }, // 0 length
                    { (float?) -30, (float?) 001, (float?) 001,   (float?) 0.98,    (float?)0.96,    (float?)0.9405,     (float?)0.9205,     (float?)0.901,    (float?)0.881,    (float?)0.861, (float?)0.841, (float?)0.821 }, // - 30
                    { (float?) -20, (float?) 001, (float?) 0.998, (float?) 0.979,   (float?)0.959,   (float?)0.94,      (float?)0.919,      (float?)0.9,      (float?)0.88,     (float?)0.86,  (float?)0.839, (float?)0.8195 },// -20
                    { (float?) -10, (float?) 001, (float?) 0.997, (float?) 0.978,   (float?)0.957,   (float?)0.938,     (float?)0.917,      (float?)0.898,    (float?)0.877,    (float?)0.858, (float?)0.837, (float?)0.817 }, //- 10
                    { (float?) 000, (float?) 001, (float?) 0.996, (float?) 0.975,   (float?)0.954,   (float?)0.935,     (float?)0.915,      (float?)0.895,    (float?)0.875,    (float?)0.856, (float?)0.835, (float?)0.815 }, //000
                    { (float?) 010, (float?) 001, (float?) 0.995, (float?) 0.971,   (float?)0.951,   (float?)0.933,     (float?)0.913,      (float?)0.893,    (float?)0.873,    (float?)0.853, (float?)0.833, (float?)0.812 }, // 10
                    { (float?) 020, (float?) 001, (float?) 0.993, (float?) 0.97,    (float?)0.95,    (float?)0.93,      (float?)0.91,       (float?)0.89,     (float?)0.87,     (float?)0.85,  (float?)0.83,  (float?)0.81 }, // 20
                    { (float?) 030, (float?) 001, (float?) 0.992, (float?) 0.969,   (float?)0.949,   (float?)0.929,     (float?)0.909,      (float?)0.889,    (float?)0.869,    (float?)0.849, (float?)0.829, (float?)0.808 }, // 30
                }
            };

            // Row 0 starts with two zeros so that header column j lines up with data column j in
            // every row, and the corner cell in column 0 sits above the height column.
            Data = networkData;

        }
    }

    /// <summary>
    /// Uses the same layout as the table above, but smaller: 7 rows by 6 columns, with lengths up
    /// to 40 and heights from -15 to 30.
    /// </summary>
    class CoolingHeightLengthCorrectionCoefficient5KwPACi : TableBase
    {
        public CoolingHeightLengthCorrectionCoefficient5KwPACi()
        {
            Comment = @"FROM FILE task list task 414";

            // For example, height 10 (row 4) at length 30 (column 4) gives 0.928. Forms such as
            // 00.99 and 00.9 are read as 0.99 and 0.9.
            float?[, ,] networkData =
            {
                { // 0 // height natural numbers
                    { (float?) 000, (float?) 000, (float?) 10,    (float?) 20, (float?) 30, (float?) 40 }, // 0 length
                    { (float?) -15, (float?) 001, (float?) 00.99, (float?) 00.959,     (float?)0.938,     (float?)00.91 }, // - 15
                    { (float?) -10, (float?) 001, (float?) 00.988,(float?) 00.96,      (float?)0.937,     (float?)00.909 }, // -10
                    { (float?) 000, (float?) 001, (float?) 00.985,(float?) 00.958,    (float?)0.93,      (float?)00.903 }, // 000
                    { (float?) 010, (float?) 001, (float?) 00.981,(float?) 00.957,     (float?)0.928,     (float?)00.9 }, // 10
                    { (float?) 020, (float?) 001, (float?) 00.98, (float?) 00.951,     (float?)0.923,     (float?)00.898 }, // 20
                    { (float?) 030, (float?) 001, (float?) 00.976,(float?) 00.949,     (float?)0.92,      (float?)00.896 }, // 30
                }
            };

            // Every row must keep 6 entries to match the header row, since a ragged initializer
            // for a [, ,] array does not compile.
            Data = networkData;

        }
    }
}
