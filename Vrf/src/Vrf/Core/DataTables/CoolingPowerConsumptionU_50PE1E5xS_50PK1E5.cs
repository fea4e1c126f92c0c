
/*
 * Builds one fixed lookup table as a three-dimensional array of nullable floats and passes it to
 * the TableBase base class through its Data property, with a text note in Comment. The constructor
 * is the only member: it fills every one of the 5 x 4 x 6 cells with a literal and assigns the
 * array at the end, so the table is complete as soon as an instance exists. The first index walks
 * five blocks labelled 5 to 9 modules, the second walks one to four ODUs, and the last holds six
 * values per row.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Internal, because no access modifier is given, and it adds nothing to TableBase but the
    /// constructor that loads this data.
    /// </summary>
    class CoolingPowerConsumptionU_50PE1E5xS_50PK1E5: TableBase
    {
        /// <summary>
        /// Comment is set first and the array is built in a local; Data is assigned only once every
        /// cell is written.
        /// </summary>
        public CoolingPowerConsumptionU_50PE1E5xS_50PK1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // First index i is the block labelled i+5 modules and second index j is j+1 ODUs, so
            // powers[2, 0, *] is the 7-module, 1-ODU row; slot 0 holds the number the row comment
            // quotes and slots 1 to 5 hold the other values.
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
                // These five values reappear unchanged in the 2-ODU row of each later module
                // block.
                powers[0, 1, 1] = 1.81f;
                powers[0, 1, 2] = 1.96f;
                powers[0, 1, 3] = 2.16f;
                powers[0, 1, 4] = 2.4f;
                powers[0, 1, 5] = 1.57f;
            //5 mods,3 odu 19
                powers[0, 2, 0] = 19f;
                powers[0, 2, 1] = 1.88f;
                powers[0,2, 2]= 2.04f;
                powers[0, 2, 3] = 2.25f;
                powers[0, 2, 4] = 2.5f;
                powers[0, 2, 5] = 1.64f;
            //5 mods,4 odu 22
                powers[0, 3, 0] = 22f;
                powers[0, 3, 1] = 1.96f;
                powers[0, 3, 2] = 2.13f;
                powers[0, 3, 3] = 2.34f;
                powers[0, 3, 4] = 2.6f;
                powers[0, 3, 5] = 1.7f;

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
            powers[1, 1, 1] = 1.81f;
            powers[1, 1, 2] = 1.96f;
            powers[1, 1, 3] = 2.16f;
            powers[1, 1, 4] = 2.4f;
            powers[1, 1, 5] = 1.57f;
            // 3
            powers[1, 2, 0] = 19f;
            powers[1, 2, 1] = 1.88f;
            powers[1, 2, 2] = 2.04f;
            powers[1, 2, 3] = 2.25f;
            powers[1, 2, 4] = 2.5f;
            powers[1, 2, 5] = 1.64f;
            // 4
            powers[1, 3, 0] = 22f;
            powers[1, 3, 1] = 1.96f;
            powers[1, 3, 2] = 2.13f;
            powers[1, 3, 3] = 2.34f;
            powers[1, 3, 4] = 2.6f;
            powers[1, 3, 5] = 1.7f;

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
            powers[2, 1, 1] = 1.81f;
            powers[2, 1, 2] = 1.96f;
            powers[2, 1, 3] = 2.16f;
            powers[2, 1, 4] = 2.4f;
            powers[2, 1, 5] = 1.57f;
            // 3
            powers[2, 2, 0] = 19f;
            powers[2, 2, 1] = 1.88f;
            powers[2, 2, 2] = 2.04f;
            powers[2, 2, 3] = 2.25f;
            powers[2, 2, 4] = 2.5f;
            powers[2, 2, 5] = 1.64f;
            // 4
            powers[2, 3, 0] = 22f;
            powers[2, 3, 1] = 1.96f;
            powers[2, 3, 2] = 2.13f;
            powers[2, 3, 3] = 2.34f;
            powers[2, 3, 4] = 2.6f;
            powers[2, 3, 5] = 1.7f;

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
            powers[3, 1, 1] = 1.81f;
            powers[3, 1, 2] = 1.96f;
            powers[3, 1, 3] = 2.16f;
            powers[3, 1, 4] = 2.4f;
            powers[3, 1, 5] = 1.57f;
            // 3
            powers[3, 2, 0] = 19f;
            powers[3, 2, 1] = 1.88f;
            powers[3, 2, 2] = 2.04f;
            powers[3, 2, 3] = 2.25f;
            powers[3, 2, 4] = 2.5f;
            powers[3, 2, 5] = 1.64f;
            // 4
            powers[3, 3, 0] = 22f;
            powers[3, 3, 1] = 1.96f;
            powers[3, 3, 2] = 2.13f;
            powers[3, 3, 3] = 2.34f;
            powers[3, 3, 4] = 2.6f;
            powers[3, 3, 5] = 1.7f;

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
            powers[4, 1, 1] = 1.81f;
            powers[4, 1, 2] = 1.96f;
            powers[4, 1, 3] = 2.16f;
            powers[4, 1, 4] = 2.4f;
            powers[4, 1, 5] = 1.57f;
            // 3
            powers[4, 2, 0] = 19f;
            powers[4, 2, 1] = 1.88f;
            powers[4, 2, 2] = 2.04f;
            powers[4, 2, 3] = 2.25f;
            powers[4, 2, 4] = 2.5f;
            powers[4, 2, 5] = 1.64f;
            // 4
            powers[4, 3, 0] = 22f;
            powers[4, 3, 1] = 1.96f;
            powers[4, 3, 2] = 2.13f;
            powers[4, 3, 3] = 2.34f;
            powers[4, 3, 4] = 2.6f;
            powers[4, 3, 5] = 1.7f;

            // The last step; both Comment and Data are set when the constructor returns.
            Data = powers;
        }
    }
}
