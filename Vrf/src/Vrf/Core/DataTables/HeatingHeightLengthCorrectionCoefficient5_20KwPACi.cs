/*
 * Sets the inherited Comment and Data members of TableBase to a fixed 1 by 7 by 9 table when the
 * object is constructed.
 */
using Vrf.Core;

namespace Vrf.Core.DataTables
{
	internal class HeatingHeightLengthCorrectionCoefficient5_20KwPACi : TableBase
	{
		public HeatingHeightLengthCorrectionCoefficient5_20KwPACi()
		{
			Comment = "FROM FILE task list task 414";
			// After the corner cell, row 0 runs from 0 to 70 by tens, and column 0 runs from -15
			// to 30. Rows 1 to 6 all repeat 1 down to 0.921, so each column keeps a single value.
			float?[,,] dataAux = new float?[1, 7, 9] { { { 0f, 0f, 10f, 20f, 30f, 40f, 50f, 60f, 70f }, { -15f, 1f, 0.994f, 0.979f, 0.97f, 0.958f, 0.944f, 0.929f, 0.921f }, { -10f, 1f, 0.994f, 0.979f, 0.97f, 0.958f, 0.944f, 0.929f, 0.921f }, { 0f, 1f, 0.994f, 0.979f, 0.97f, 0.958f, 0.944f, 0.929f, 0.921f }, { 10f, 1f, 0.994f, 0.979f, 0.97f, 0.958f, 0.944f, 0.929f, 0.921f }, { 20f, 1f, 0.994f, 0.979f, 0.97f, 0.958f, 0.944f, 0.929f, 0.921f }, { 30f, 1f, 0.994f, 0.979f, 0.97f, 0.958f, 0.944f, 0.929f, 0.921f } } };
			Data = dataAux;
		}
	}
}
