/*
 * Defines a single-page 4 by 8 grid of factors for the base table, with the corner cell set to 0.
 * Row 0 gives the column keys -15 to 40, and column 0 gives the row keys 16, 19 and 22.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingInputPowerCoefficient20_25KwPACi : TableBase
    {
        public CoolingInputPowerCoefficient20_25KwPACi()
        {
			Comment = "FROM FILE BigPaci_capacity_v1.xls";

            float?[,,] data = new float?[1, 4, 8];

			data[0, 0, 0] = 0f;
			data[0, 0, 1] = -15f;
			data[0, 0, 2] = -5f;
			data[0, 0, 3] = 5f;
			data[0, 0, 4] = 15f;
			data[0, 0, 5] = 25f;
			data[0, 0, 6] = 35f;
			data[0, 0, 7] = 40f;
			// Factors rise with the column key and reach 1; row 19 is 1 at both 35 and 40, while
			// row 16 reaches 1 only at 40.
			data[0, 1, 0] = 16f;
			data[0, 1, 1] = 0.51f;
			data[0, 1, 2] = 0.57f;
			data[0, 1, 3] = 0.64f;
			data[0, 1, 4] = 0.73f;
			data[0, 1, 5] = 0.86f;
			data[0, 1, 6] = 0.97f;
			data[0, 1, 7] = 1f;
			data[0, 2, 0] = 19f;
			data[0, 2, 1] = 0.56f;
			data[0, 2, 2] = 0.6f;
			data[0, 2, 3] = 0.67f;
			data[0, 2, 4] = 0.77f;
			data[0, 2, 5] = 0.9f;
			data[0, 2, 6] = 1f;
			data[0, 2, 7] = 1f;
			data[0, 3, 0] = 22f;
			data[0, 3, 1] = 0.6f;
			data[0, 3, 2] = 0.64f;
			data[0, 3, 3] = 0.715f;
			data[0, 3, 4] = 0.82f;
			data[0, 3, 5] = 0.95f;
			data[0, 3, 6] = 1f;
			data[0, 3, 7] = 1f;

			Data = data;
		}
    }
}
