/*
 * Sets a source note in Comment, then writes a fixed 1×4×6 nullable float grid cell by cell and
 * passes it to the base class as Data.
 */
namespace Vrf.Core.DataTables
{
	class HeatingPowerConsumptionU_71PEY1E5xS_71PF1E5 : TableBase
	{
		public HeatingPowerConsumptionU_71PEY1E5xS_71PF1E5()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";

            // All 24 cells of the single layer are set below, so no entry stays null even though
            // the type allows it.
            float?[, ,] t = new float?[1, 4, 6];
            t[0, 0, 0] = (float?)0; t[0, 0, 1] = (float?)-5; t[0, 0, 2] = (float?)0; t[0, 0, 3] = (float?)6; t[0, 0, 4] = (float?)10; t[0, 0, 5] = (float?)15;
            t[0, 1, 0] = (float?)16; t[0, 1, 1] = (float?)1.85; t[0, 1, 2] = (float?)1.93; t[0, 1, 3] = (float?)2.26; t[0, 1, 4] = (float?)2.46; t[0, 1, 5] = (float?)2.65;
            t[0, 2, 0] = (float?)20; t[0, 2, 1] = (float?)1.94; t[0, 2, 2] = (float?)2.03; t[0, 2, 3] = (float?)2.38; t[0, 2, 4] = (float?)2.59; t[0, 2, 5] = (float?)2.79;
            // Each value column also rises down the rows; under 10 it goes 2.46, 2.59, 2.66.
            t[0, 3, 0] = (float?)24; t[0, 3, 1] = (float?)2; t[0, 3, 2] = (float?)2.09; t[0, 3, 3] = (float?)2.45; t[0, 3, 4] = (float?)2.66; t[0, 3, 5] = (float?)2.88;

            this.Data = t;
		}
	}
}
