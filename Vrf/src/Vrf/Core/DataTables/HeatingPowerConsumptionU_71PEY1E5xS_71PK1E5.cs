/*
 * Holds one hand-entered grid of nullable floats, built in the constructor and stored in the
 * inherited Data; row 0 and column 0 frame the twelve values between them.
 */
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionU_71PEY1E5xS_71PK1E5 : TableBase
	{
		public HeatingPowerConsumptionU_71PEY1E5xS_71PK1E5()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

            float?[, ,] t = new float?[1, 4, 6];
            // The casts narrow each double literal to float, so a stored value is the nearest
            // float rather than an exact decimal.
            t[0, 0, 0] = (float?)0; t[0, 0, 1] = (float?)-5; t[0, 0, 2] = (float?)0; t[0, 0, 3] = (float?)6; t[0, 0, 4] = (float?)10; t[0, 0, 5] = (float?)15;
            t[0, 1, 0] = (float?)16; t[0, 1, 1] = (float?)1.98; t[0, 1, 2] = (float?)2.07; t[0, 1, 3] = (float?)2.42; t[0, 1, 4] = (float?)2.63; t[0, 1, 5] = (float?)2.84;
            t[0, 2, 0] = (float?)20; t[0, 2, 1] = (float?)2.08; t[0, 2, 2] = (float?)2.18; t[0, 2, 3] = (float?)2.55; t[0, 2, 4] = (float?)2.77; t[0, 2, 5] = (float?)2.99;
            // For example, t[0,3,4] is 2.85, the cell in the row starting 24 and the column headed
            // 10.
            t[0, 3, 0] = (float?)24; t[0, 3, 1] = (float?)2.14; t[0, 3, 2] = (float?)2.24; t[0, 3, 3] = (float?)2.63; t[0, 3, 4] = (float?)2.85; t[0, 3, 5] = (float?)3.08;

            this.Data = t;
		}
	}
}
