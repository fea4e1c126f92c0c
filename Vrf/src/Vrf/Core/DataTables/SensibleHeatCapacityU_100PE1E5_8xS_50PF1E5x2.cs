/*
 * Builds a fixed lookup table of nullable floats, indexed by IndoorWetBulb, IndoorTempLevel and
 * OutdoorDryBulb values, and hands it to the TableBase base class. All the work happens in the
 * constructor. It allocates a 5 × 4 × 6 array, writes each cell from a literal, and assigns the
 * finished array to the inherited Data member, with a note in Comment. Each index is an enum value
 * cast to int, so the enums' numeric values decide which cell a line fills. Nothing is computed at
 * run time, so changing the table means editing literals.
 */
using Talvato.CalculationObjects;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no members of its own, so its whole state is what the constructor puts in the
    /// inherited Comment and Data. SensibleHeatCapacityU_100PE1E5_8xS_50PK1E5x2 in this namespace
    /// uses the same layout and the same order of lines, so the two tables can be compared cell by
    /// cell.
    /// </summary>
    internal class SensibleHeatCapacityU_100PE1E5_8xS_50PF1E5x2 : TableBase
    {
        /// <summary>
        /// Takes no arguments, so there is nothing to validate. If any enum cast fell outside the
        /// array bounds, C# would throw IndexOutOfRangeException here, while the object is built,
        /// rather than later when the table is read.
        /// </summary>
        public SensibleHeatCapacityU_100PE1E5_8xS_50PF1E5x2()
        {
            // Free text kept with the table. Nothing in this constructor reads it back, and the
            // array layout does not depend on it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            var temp = new float?[5, 4, 6];
            // indoor Temp level 1

            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 23;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 9.2f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 9.2f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 8.9f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 8.7f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 7.4f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            // Moving down a level lowers each of columns II to VI in group A. For example, column
            // II is 9.2 at LevelII, 6.8 here and 4.5 at LevelIV.
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 6.8f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 6.8f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 6.6f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 6.3f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 5.1f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            // Group A's LevelIV row holds the smallest values in the table, down to 2.9 in column
            // VI.
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 4.5f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 4.5f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 4.3f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 4.0f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 2.9f;



            // indoor Temp level 1

            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 25;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            // Whole numbers such as 11 need no suffix because int converts implicitly to float?. A
            // literal such as 10.6 is a double and compiles only with the f suffix. At this cell
            // the values rise from group A to F: 9.2, 11, 12.2, 12.4, 12.5.
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 11;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 11;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 10.6f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 10.5f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 7.7f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 8.5f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 8.5f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 8.2f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 8.1f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 6.8f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 6.2f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 6.2f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 5.9f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 5.7f;
            // B's LevelIV row ends at 4.4, against 2.9 for the same cell in group A.
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 4.4f;

            //IndoorWetBulb.C does not exist 

            // indoor Temp level 1

            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 27;
            // No group C is written between B and D. The first dimension has only five slots, so
            // the int values of A, B, D, E and F must all lie between 0 and 4. Otherwise the
            // writes of whichever group falls outside would throw.
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            // D's LevelII row (12.2, 12.2, 11.7, 10.9, 8) keeps the pattern of equal columns II
            // and III followed by falling values.
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 12.2f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 12.2f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 11.7f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 10.9f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 8f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 10.5f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 10.5f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 10.1f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 9.9f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 8.5f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 8.0f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 8.0f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 7.8f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 7.5f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 6.2f;

            // indoor Temp level 1

            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 29;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 12.4f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 12.4f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 11.9f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 11f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 8.1f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 12.2f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 12.2f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 11.8f;
            // Columns IV and V of E's LevelIII row are both 11.8. Nothing here checks the order of
            // values, so equal neighbours beyond columns II and III are accepted.
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 11.8f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 8.6f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 9.8f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 9.8f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 9.5f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 9.2f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 7.9f;

            // indoor Temp level 1

            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 32;
            // Group F has the largest LevelI column I, 32. Its other rows sit close to E's, for
            // example 12.5 against 12.4 in LevelII column II.
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 12.5f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 12.5f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 12.1f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 11.2f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 8.2f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 12.3f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 12.3f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 12f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 12f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 8.8f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 9.9f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 9.9f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 9.7f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 9.4f;
            // This last cell is written as the int literal 8, which yields the same float as 8f.
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 8;

            // The array is handed over only after every write above has run, so any new cell must
            // be written before this line. The local temp is not touched afterwards.
            Data = temp;
        }
    }
}
