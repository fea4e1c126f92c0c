/*
 * Sets the inherited Comment and Data members of TableBase to a fixed 1 by 7 by 6 table when the
 * object is constructed.
 */
using Vrf.Core;

namespace Vrf.Core.DataTables
{
	internal class HeatingHeightLengthCorrectionCoefficient5KwPACi : TableBase
	{
		public HeatingHeightLengthCorrectionCoefficient5KwPACi()
		{
			Comment = "FROM FILE task list task 414";
			// Rows 1 to 6 repeat one sequence, from 1 down to 0.956, so each column keeps a single
			// value.
			float?[,,] dataAux = new float?[1, 7, 6] { { { 0f, 0f, 10f, 20f, 30f, 40f }, { -15f, 1f, 0.993f, 0.979f, 0.968f, 0.956f }, { -10f, 1f, 0.993f, 0.979f, 0.968f, 0.956f }, { 0f, 1f, 0.993f, 0.979f, 0.968f, 0.956f }, { 10f, 1f, 0.993f, 0.979f, 0.968f, 0.956f }, { 20f, 1f, 0.993f, 0.979f, 0.968f, 0.956f }, { 30f, 1f, 0.993f, 0.979f, 0.968f, 0.956f } } };
			Data = dataAux;
		}
	}
}
