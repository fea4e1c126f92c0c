
/*
 * Builds a fixed 5 x 4 x 6 table of nullable floats in its constructor and passes it to TableBase
 * through Data, with a text note in Comment. Its layout matches the
 * CoolingPowerConsumptionU_50PE1E5xS_50PK1E5 table: five module blocks labelled 5 to 9, one to
 * four ODUs per block, six slots per row. The two tables share every slot-0 value and every 1-ODU
 * row, and differ only in slots 1 to 5 of the 2-, 3- and 4-ODU rows.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Internal, because no access modifier is given, and its only member is the constructor.
    /// </summary>
    class CoolingPowerConsumptionU_50PE1E5xS_50PN1E5: TableBase
    {
        /// <summary>
        /// The array is filled in a local and assigned to Data only at the end, once all cells hold
        /// values.
        /// </summary>
        public CoolingPowerConsumptionU_50PE1E5xS_50PN1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Index [i, j, k] is the block labelled i+5 modules, with j+1 ODUs, slot k; for
            // example powers[3, 1, 0] is the 8-module, 2-ODU row's first slot, which holds 16.
            float?[, , ] powers = new float?[5, 4, 6]; // [total modules, ODU count, power]

            //5 mods,1 odu 23
               powers[0, 0, 0] = 23f;
               powers[0, 0, 1] = 25f;
               powers[0, 0, 2] = 30f;
               powers[0, 0, 3] = 35f;
               powers[0, 0, 4] = 40f;
               powers[0, 0, 5] = 46f;
            //5 mods,2 odu 16
                powers[0, 1, 0] = 16f;
                // This row runs 1.85 to 2.46, where the PK1E5 table's matching row runs 1.81 to
                // 2.4; each of slots 1 to 5 in these three ODU rows is a little higher here.
                powers[0, 1, 1] = 1.85f;
                powers[0, 1, 2] = 2.01f;
                powers[0, 1, 3] = 2.22f;
                powers[0, 1, 4] = 2.46f;
                powers[0, 1, 5] = 1.62f;
            //5 mods,3 odu 19
                powers[0, 2, 0] = 19f;
                powers[0, 2, 1] = 1.93f;
                powers[0,2, 2]= 2.1f;
                powers[0, 2, 3] = 2.31f;
                powers[0, 2, 4] = 2.56f;
                powers[0, 2, 5] = 1.68f;
            //5 mods,4 odu 22
                powers[0, 3, 0] = 22f;
                powers[0, 3, 1] = 2.01f;
                powers[0, 3, 2] = 2.18f;
                powers[0, 3, 3] = 2.4f;
                powers[0, 3, 4] = 2.67f;
                powers[0, 3, 5] = 1.75f;

            // 6 modules
            // 1
            powers[1, 0, 0] = 25f;
            powers[1, 0, 1] = 25f;
            powers[1, 0, 2] = 30f;
            powers[1, 0, 3] = 35f;
            powers[1, 0, 4] = 40f;
            powers[1, 0, 5] = 46f;
            // 2
            powers[1, 1, 0] = 16f;
            powers[1, 1, 1] = 1.85f;
            powers[1, 1, 2] = 2.01f;
            powers[1, 1, 3] = 2.22f;
            powers[1, 1, 4] = 2.46f;
            powers[1, 1, 5] = 1.62f;
            // 3
            powers[1, 2, 0] = 19f;
            powers[1, 2, 1] = 1.93f;
            powers[1, 2, 2] = 2.1f;
            powers[1, 2, 3] = 2.31f;
            powers[1, 2, 4] = 2.56f;
            powers[1, 2, 5] = 1.68f;
            // 4
            powers[1, 3, 0] = 22f;
            powers[1, 3, 1] = 2.01f;
            powers[1, 3, 2] = 2.18f;
            powers[1, 3, 3] = 2.4f;
            powers[1, 3, 4] = 2.67f;
            powers[1, 3, 5] = 1.75f;

            // 7 modules
            // 1 ODU = 27
            powers[2, 0, 0] = 27f;
            powers[2, 0, 1] = 25f;
            powers[2, 0, 2] = 30f;
            powers[2, 0, 3] = 35f;
            powers[2, 0, 4] = 40f;
            powers[2, 0, 5] = 46f;
            // 2
            powers[2, 1, 0] = 16f;
            powers[2, 1, 1] = 1.85f;
            powers[2, 1, 2] = 2.01f;
            powers[2, 1, 3] = 2.22f;
            powers[2, 1, 4] = 2.46f;
            powers[2, 1, 5] = 1.62f;
            // 3
            powers[2, 2, 0] = 19f;
            powers[2, 2, 1] = 1.93f;
            powers[2, 2, 2] = 2.1f;
            powers[2, 2, 3] = 2.31f;
            powers[2, 2, 4] = 2.56f;
            powers[2, 2, 5] = 1.68f;
            // 4
            powers[2, 3, 0] = 22f;
            powers[2, 3, 1] = 2.01f;
            powers[2, 3, 2] = 2.18f;
            powers[2, 3, 3] = 2.4f;
            powers[2, 3, 4] = 2.67f;
            powers[2, 3, 5] = 1.75f;

            // 8 modules
            // 1 ODU = 29
            powers[3, 0, 0] = 29f;
            powers[3, 0, 1] = 25f;
            powers[3, 0, 2] = 30f;
            powers[3, 0, 3] = 35f;
            powers[3, 0, 4] = 40f;
            powers[3, 0, 5] = 46f;
            // 2
            powers[3, 1, 0] = 16f;
            powers[3, 1, 1] = 1.85f;
            powers[3, 1, 2] = 2.01f;
            powers[3, 1, 3] = 2.22f;
            powers[3, 1, 4] = 2.46f;
            powers[3, 1, 5] = 1.62f;
            // 3
            powers[3, 2, 0] = 19f;
            powers[3, 2, 1] = 1.93f;
            powers[3, 2, 2] = 2.1f;
            powers[3, 2, 3] = 2.31f;
            powers[3, 2, 4] = 2.56f;
            powers[3, 2, 5] = 1.68f;
            // 4
            powers[3, 3, 0] = 22f;
            powers[3, 3, 1] = 2.01f;
            powers[3, 3, 2] = 2.18f;
            powers[3, 3, 3] = 2.4f;
            powers[3, 3, 4] = 2.67f;
            powers[3, 3, 5] = 1.75f;

            // 9 modules
            // 1 ODU = 32
            powers[4, 0, 0] = 32f;
            powers[4, 0, 1] = 25f;
            powers[4, 0, 2] = 30f;
            powers[4, 0, 3] = 35f;
            powers[4, 0, 4] = 40f;
            powers[4, 0, 5] = 46f;
            // 2
            powers[4, 1, 0] = 16f;
            powers[4, 1, 1] = 1.85f;
            powers[4, 1, 2] = 2.01f;
            powers[4, 1, 3] = 2.22f;
            powers[4, 1, 4] = 2.46f;
            powers[4, 1, 5] = 1.62f;
            // 3
            powers[4, 2, 0] = 19f;
            powers[4, 2, 1] = 1.93f;
            powers[4, 2, 2] = 2.1f;
            powers[4, 2, 3] = 2.31f;
            powers[4, 2, 4] = 2.56f;
            powers[4, 2, 5] = 1.68f;
            // 4
            powers[4, 3, 0] = 22f;
            powers[4, 3, 1] = 2.01f;
            powers[4, 3, 2] = 2.18f;
            powers[4, 3, 3] = 2.4f;
            powers[4, 3, 4] = 2.67f;
            powers[4, 3, 5] = 1.75f;

            // Comment and Data are both set once the constructor returns.
            Data = powers;
        }
    }
}
