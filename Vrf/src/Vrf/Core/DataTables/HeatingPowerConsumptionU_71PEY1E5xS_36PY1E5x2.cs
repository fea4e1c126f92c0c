/*
 * Fills a 1×4×6 grid of nullable floats cell by cell and hands it to the base class through Data;
 * the constructor is the only code and computes nothing.
 */
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionU_71PEY1E5xS_36PY1E5x2 : TableBase
	{
		public HeatingPowerConsumptionU_71PEY1E5xS_36PY1E5x2()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

            float?[, ,] t = new float?[1, 4, 6];
            // Row 0 carries the column values -5 to 15 after a 0 corner; in later rows the cells
            // rise left to right, from 2.09 to 3.01 in row 16.
            t[0, 0, 0] = (float?)0; t[0, 0, 1] = (float?)-5; t[0, 0, 2] = (float?)0; t[0, 0, 3] = (float?)6; t[0, 0, 4] = (float?)10; t[0, 0, 5] = (float?)15;
            t[0, 1, 0] = (float?)16; t[0, 1, 1] = (float?)2.09; t[0, 1, 2] = (float?)2.19; t[0, 1, 3] = (float?)2.57; t[0, 1, 4] = (float?)2.79; t[0, 1, 5] = (float?)3.01;
            t[0, 2, 0] = (float?)20; t[0, 2, 1] = (float?)2.2; t[0, 2, 2] = (float?)2.31; t[0, 2, 3] = (float?)2.7; t[0, 2, 4] = (float?)2.93; t[0, 2, 5] = (float?)3.17;
            t[0, 3, 0] = (float?)24; t[0, 3, 1] = (float?)2.27; t[0, 3, 2] = (float?)2.37; t[0, 3, 3] = (float?)2.78; t[0, 3, 4] = (float?)3.02; t[0, 3, 5] = (float?)3.26;

            // Data is assigned only once every cell is filled.
            this.Data = t;
		}
	}
}
