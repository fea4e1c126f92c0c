using Talvato.CalculationObjects;

namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members, so the constructor's writes to the inherited Comment and Data are its only
    /// state. The line order mirrors the other table, so a cell can be compared by lining up the
    /// same line in each constructor.
    /// </summary>
    internal class SensibleHeatCapacityU_100PE1E5_8xS_50PK1E5x2 : TableBase
    {
        /// <summary>
        /// An enum cast outside the array bounds would throw IndexOutOfRangeException while the
        /// object is built. A bad index therefore shows up at construction, not at lookup.
        /// </summary>
        public SensibleHeatCapacityU_100PE1E5_8xS_50PK1E5x2()
        {
            // Holds the same text as the other table's Comment. The values below are not read from
            // it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Every cell starts as null. The 120 writes that follow equal 5 × 4 × 6, so every cell
            // is filled only if each cast maps to a distinct index in range. A cell left unwritten
            // stays null rather than zero.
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
            // Group A's LevelII row is exactly 0.5 below the other table's in each of columns II
            // to VI, from 9.2 there against 8.7 here down to 7.4 against 6.9. Columns II and III
            // stay equal, as in every LevelII to LevelIV row of both tables.
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 8.7f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 8.7f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 8.4f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 8.2f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 6.9f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            // At LevelIII the gap to the other table narrows to 0.1 or 0.2, for example 6.8 there
            // against 6.6 here.
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 6.6f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 6.6f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 6.4f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 6.2f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 4.9f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 4.6f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 4.6f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 4.5f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 4.1f;
            temp[(int)IndoorWetBulb.A, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 3.1f;



            // indoor Temp level 1

            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 25;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            // B's LevelII values are 0.6 or 0.7 lower than the other table's, except in column VI,
            // where both hold 7.7. Decimal literals carry the f suffix because a double literal
            // does not convert implicitly to float?, while int literals such as 16 do.
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 10.4f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 10.4f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 10f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 9.8f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 7.7f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            // B's LevelIII row is 0.3 or 0.4 lower than the other table's in every column from II
            // to VI, ending at 6.4 against 6.8.
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 8.2f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 8.2f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 7.9f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 7.7f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 6.4f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 6.2f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 6.2f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 5.9f;
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 5.6f;
            // B's LevelIV row differs from the other table only in column V, 5.6 against 5.7.
            temp[(int)IndoorWetBulb.B, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 4.4f;

            //IndoorWetBulb.C does not exist 

            // indoor Temp level 1

            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 27;
            // No group C block sits between B and D. With only five slots in the first dimension,
            // the int values of A, B, D, E and F must all lie from 0 to 4, or the writes of
            // whichever group falls outside would throw.
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            // D's LevelII row differs from the other table only in columns II to IV: 12 against
            // 12.2, and 11.6 against 11.7. Columns V and VI, 10.9 and 8, are the same.
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 12f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 12f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 11.6f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 10.9f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 8f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            // D's LevelIII row is 0.6 or 0.7 lower than the other table's, and its LevelIV row
            // below is 0.3 or 0.4 lower, from 7.7 against 8.0.
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 9.8f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 9.8f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 9.5f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 9.3f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 7.9f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 7.7f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 7.7f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 7.4f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 7.2f;
            temp[(int)IndoorWetBulb.D, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 5.9f;

            // indoor Temp level 1

            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 29;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            // E's LevelII row is identical to the other table's: 12.4, 12.4, 11.9, 11, 8.1.
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 12.4f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 12.4f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 11.9f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 11f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 8.1f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            // E's LevelIII row falls 0.8 or 0.9 below the other table in columns II to V but keeps
            // 8.6 in column VI. Unlike the other table, columns IV and V here are 11 and 10.9
            // rather than both 11.8.
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 11.4f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 11.4f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 11f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 10.9f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 8.6f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 9.4f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 9.4f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 9f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 8.7f;
            temp[(int)IndoorWetBulb.E, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 7.4f;

            // indoor Temp level 1

            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.I] = 32;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.II] = 25;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.III] = 30;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.IV] = 35;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.V] = 40;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelI, (int)OutdoorDryBulb.VI] = 46;
            // indoor Temp level 2
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.I] = 16;
            // F's LevelII row is also identical to the other table's, running from 12.5 down to
            // 8.2.
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.II] = 12.5f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.III] = 12.5f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.IV] = 12.1f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.V] = 11.2f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelII, (int)OutdoorDryBulb.VI] = 8.2f;
            // indoor Temp level 3
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.I] = 19;
            // F's LevelIII row is 0.7 to 0.9 lower than the other table's in columns II to V, with
            // column VI unchanged at 8.8.
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.II] = 11.6f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.III] = 11.6f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.IV] = 11.2f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.V] = 11.1f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIII, (int)OutdoorDryBulb.VI] = 8.8f;
            // indoor Temp level 4
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.I] = 22;
            // F's LevelIV row is 0.4 to 0.6 lower than the other table's and ends at 7.5, against
            // 8 there.
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.II] = 9.5f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.III] = 9.5f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.IV] = 9.1f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.V] = 8.8f;
            temp[(int)IndoorWetBulb.F, (int)IndoorTempLevel.LevelIV, (int)OutdoorDryBulb.VI] = 7.5f;

            // Assigned only after every write above, so any added cell must be written before this
            // line. The local temp is not used after it.
            Data = temp;
        }
    }
}
