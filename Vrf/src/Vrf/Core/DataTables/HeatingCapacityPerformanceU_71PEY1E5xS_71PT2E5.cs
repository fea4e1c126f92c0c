/*
 * Sets the inherited Comment and Data members of TableBase to a fixed table when the object is
 * constructed.
 */
using Vrf.Core;

namespace Vrf.Core.DataTables
{
	internal class HeatingCapacityPerformanceU_71PEY1E5xS_71PT2E5 : TableBase
	{
		public HeatingCapacityPerformanceU_71PEY1E5xS_71PT2E5()
		{
			Comment = "FROM FILE SM830211-11CE_captables.pdf";
			// The array has one layer of 4 by 6 cells; after the corner cell, both row 0 and
			// column 0 ascend.
			float?[,,] dataAux = new float?[1, 4, 6] { { { 0f, -5f, 0f, 6f, 10f, 15f }, { 16f, 5.6f, 6.1f, 8.3f, 9.4f, 10.6f }, { 20f, 5.5f, 6f, 8.1f, 9.1f, 10.2f }, { 24f, 5.2f, 5.7f, 7.8f, 8.7f, 9.8f } } };
			Data = dataAux;
		}
	}
}
