/*
 * Builds a fixed 1×4×6 grid of nullable floats in the constructor and gives it to the base class
 * as Data, with Comment naming its source.
 */
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionU_71PEY1E5xS_71PN1E5 : TableBase
	{
		public HeatingPowerConsumptionU_71PEY1E5xS_71PN1E5()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

            float?[, ,] t = new float?[1, 4, 6];
            // Row 0 is laid out like every sibling table: a 0 corner, then -5, 0, 6, 10, 15.
            t[0, 0, 0] = (float?)0; t[0, 0, 1] = (float?)-5; t[0, 0, 2] = (float?)0; t[0, 0, 3] = (float?)6; t[0, 0, 4] = (float?)10; t[0, 0, 5] = (float?)15;
            t[0, 1, 0] = (float?)16; t[0, 1, 1] = (float?)2.16; t[0, 1, 2] = (float?)2.26; t[0, 1, 3] = (float?)2.64; t[0, 1, 4] = (float?)2.87; t[0, 1, 5] = (float?)3.1;
            t[0, 2, 0] = (float?)20; t[0, 2, 1] = (float?)2.27; t[0, 2, 2] = (float?)2.37; t[0, 2, 3] = (float?)2.78; t[0, 2, 4] = (float?)3.02; t[0, 2, 5] = (float?)3.26;
            t[0, 3, 0] = (float?)24; t[0, 3, 1] = (float?)2.34; t[0, 3, 2] = (float?)2.45; t[0, 3, 3] = (float?)2.86; t[0, 3, 4] = (float?)3.11; t[0, 3, 5] = (float?)3.36;

            // Data is set last, after the 24 cells hold their values.
            this.Data = t;
		}
	}
}
