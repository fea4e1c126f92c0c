/*
 * Writes one grid of nullable floats by hand in the constructor and stores it in the inherited
 * Data; no value is derived, so a change means editing the literals.
 */
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionU_71PEY1E5xS_71PT1E5 : TableBase
	{
		public HeatingPowerConsumptionU_71PEY1E5xS_71PT1E5()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

            float?[, ,] t = new float?[1, 4, 6];
            // Column 0 of rows 1 to 3 carries 16, 20 and 24, and row 0 carries the column values.
            t[0, 0, 0] = (float?)0; t[0, 0, 1] = (float?)-5; t[0, 0, 2] = (float?)0; t[0, 0, 3] = (float?)6; t[0, 0, 4] = (float?)10; t[0, 0, 5] = (float?)15;
            t[0, 1, 0] = (float?)16; t[0, 1, 1] = (float?)2.02; t[0, 1, 2] = (float?)2.11; t[0, 1, 3] = (float?)2.47; t[0, 1, 4] = (float?)2.68; t[0, 1, 5] = (float?)2.9;
            t[0, 2, 0] = (float?)20; t[0, 2, 1] = (float?)2.12; t[0, 2, 2] = (float?)2.22; t[0, 2, 3] = (float?)2.6; t[0, 2, 4] = (float?)2.82; t[0, 2, 5] = (float?)3.05;
            // In the row starting 24, the values rise from 2.19 under -5 to 3.14 under 15.
            t[0, 3, 0] = (float?)24; t[0, 3, 1] = (float?)2.19; t[0, 3, 2] = (float?)2.29; t[0, 3, 3] = (float?)2.68; t[0, 3, 4] = (float?)2.91; t[0, 3, 5] = (float?)3.14;

            this.Data = t;
		}
	}
}
