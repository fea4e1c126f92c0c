/*
 * Sets the inherited Comment and Data members of TableBase to a fixed 1 by 8 by 12 table when
 * constructed, so every instance carries the same data.
 */
using Vrf.Core;

namespace Vrf.Core.DataTables
{
	internal class HeatingHeightLengthCorrectionCoefficient20KwPACi : TableBase
	{
		public HeatingHeightLengthCorrectionCoefficient20KwPACi()
		{
			Comment = "FROM FILE task list task 414";
			// After the corner cell, row 0 runs from 0 to 100 in steps of 10, and column 0 runs
			// from -30 to 30. Rows 1 to 7 repeat one sequence that falls from 1 to 0.88, so each
			// column holds a single value throughout.
			float?[,,] dataAux = new float?[1, 8, 12] { { { 0f, 0f, 10f, 20f, 30f, 40f, 50f, 60f, 70f, 80f, 90f, 100f }, { -30f, 1f, 0.997f, 0.983f, 0.969f, 0.962f, 0.945f, 0.932f, 0.919f, 0.906f, 0.892f, 0.88f }, { -20f, 1f, 0.997f, 0.983f, 0.969f, 0.962f, 0.945f, 0.932f, 0.919f, 0.906f, 0.892f, 0.88f }, { -10f, 1f, 0.997f, 0.983f, 0.969f, 0.962f, 0.945f, 0.932f, 0.919f, 0.906f, 0.892f, 0.88f }, { 0f, 1f, 0.997f, 0.983f, 0.969f, 0.962f, 0.945f, 0.932f, 0.919f, 0.906f, 0.892f, 0.88f }, { 10f, 1f, 0.997f, 0.983f, 0.969f, 0.962f, 0.945f, 0.932f, 0.919f, 0.906f, 0.892f, 0.88f }, { 20f, 1f, 0.997f, 0.983f, 0.969f, 0.962f, 0.945f, 0.932f, 0.919f, 0.906f, 0.892f, 0.88f }, { 30f, 1f, 0.997f, 0.983f, 0.969f, 0.962f, 0.945f, 0.932f, 0.919f, 0.906f, 0.892f, 0.88f } } };
			Data = dataAux;
		}
	}
}
