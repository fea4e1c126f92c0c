/*
 * Builds one fixed lookup grid of nullable floats in the constructor, by hand, and stores it in
 * the inherited Data next to a source note in Comment; nothing is computed.
 */
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionU_71PEY1E5xS_36PU1E5x2 : TableBase
	{
		public HeatingPowerConsumptionU_71PEY1E5xS_36PU1E5x2()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

			// The first size is 1, so all 24 cells sit in layer 0, and every one is assigned
			// below.
			float?[, ,] t = new float?[1, 4, 6];
            // Row 0 holds a 0 corner, then -5, 0, 6, 10, 15; later rows start with 16, 20 or 24,
            // so 2.51 sits in row 20, column 6.
            t[0, 0, 0] = (float?)0;     t[0, 0, 1] = (float?)-5;    t[0, 0, 2] = (float?)0;     t[0, 0, 3] = (float?)6;   t[0, 0, 4] = (float?)10;    t[0, 0, 5] = (float?)15;
            t[0, 1, 0] = (float?)16;    t[0, 1, 1] = (float?)1.95;  t[0, 1, 2] = (float?)2.04;  t[0, 1, 3] = (float?)2.38; t[0, 1, 4] = (float?)2.59;  t[0, 1, 5] = (float?)2.8;
            t[0, 2, 0] = (float?)20;    t[0, 2, 1] = (float?)2.05;  t[0, 2, 2] = (float?)2.14;  t[0, 2, 3] = (float?)2.51; t[0, 2, 4] = (float?)2.73;  t[0, 2, 5] = (float?)2.95;
        	t[0, 3, 0] = (float?)24;    t[0, 3, 1] = (float?)2.11;  t[0, 3, 2] = (float?)2.21;  t[0, 3, 3] = (float?)2.59; t[0, 3, 4] = (float?)2.81;  t[0, 3, 5] = (float?)3.03;

			this.Data = t;
		}
	}
}
