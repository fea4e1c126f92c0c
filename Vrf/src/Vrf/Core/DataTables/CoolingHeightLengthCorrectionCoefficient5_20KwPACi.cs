/*
 * Builds a fixed lookup grid of nullable floats in the constructor and hands it to the base table
 * through Data, so the values exist as soon as an instance is created. The grid has one page of 7
 * rows by 9 columns. Row 0 holds the column keys 0 to 70 in steps of 10, and column 0 of the later
 * rows holds the row keys -15, -10, 0, 10, 20 and 30.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingHeightLengthCorrectionCoefficient5_20KwPACi : TableBase
    {
        public CoolingHeightLengthCorrectionCoefficient5_20KwPACi()
        {
			Comment = "FROM FILE task list task 414";

            // The dimensions are page, row and column, and every one of the 63 cells is assigned
            // below, so none is left null.
            float?[,,] data = new float?[1, 7, 9];

			data[0, 0, 0] = 0f;
			data[0, 0, 1] = 0f;
			data[0, 0, 2] = 10f;
			data[0, 0, 3] = 20f;
			data[0, 0, 4] = 30f;
			data[0, 0, 5] = 40f;
			data[0, 0, 6] = 50f;
			data[0, 0, 7] = 60f;
			data[0, 0, 8] = 70f;
			data[0, 1, 0] = -15f;
			// Each data row starts at 1 in the key-0 column and falls as the column key grows; row
			// -15, for example, goes from 1 at key 0 to 0.823 at key 70.
			data[0, 1, 1] = 1f;
			data[0, 1, 2] = 0.995f;
			data[0, 1, 3] = 0.96f;
			data[0, 1, 4] = 0.935f;
			data[0, 1, 5] = 0.905f;
			data[0, 1, 6] = 0.88f;
			data[0, 1, 7] = 0.849f;
			data[0, 1, 8] = 0.823f;
			data[0, 2, 0] = -10f;
			data[0, 2, 1] = 1f;
			data[0, 2, 2] = 0.997f;
			data[0, 2, 3] = 0.959f;
			data[0, 2, 4] = 0.931f;
			data[0, 2, 5] = 0.904f;
			data[0, 2, 6] = 0.879f;
			data[0, 2, 7] = 0.85f;
			data[0, 2, 8] = 0.822f;
			data[0, 3, 0] = 0f;
			data[0, 3, 1] = 1f;
			data[0, 3, 2] = 0.989f;
			data[0, 3, 3] = 0.956f;
			data[0, 3, 4] = 0.929f;
			data[0, 3, 5] = 0.902f;
			data[0, 3, 6] = 0.876f;
			data[0, 3, 7] = 0.847f;
			data[0, 3, 8] = 0.82f;
			data[0, 4, 0] = 10f;
			data[0, 4, 1] = 1f;
			data[0, 4, 2] = 0.981f;
			data[0, 4, 3] = 0.953f;
			data[0, 4, 4] = 0.925f;
			data[0, 4, 5] = 0.9f;
			data[0, 4, 6] = 0.87f;
			data[0, 4, 7] = 0.844f;
			data[0, 4, 8] = 0.818f;
			data[0, 5, 0] = 20f;
			data[0, 5, 1] = 1f;
			data[0, 5, 2] = 0.979f;
			data[0, 5, 3] = 0.95f;
			data[0, 5, 4] = 0.922f;
			data[0, 5, 5] = 0.898f;
			data[0, 5, 6] = 0.869f;
			data[0, 5, 7] = 0.841f;
			data[0, 5, 8] = 0.814f;
			data[0, 6, 0] = 30f;
			data[0, 6, 1] = 1f;
			data[0, 6, 2] = 0.975f;
			data[0, 6, 3] = 0.948f;
			data[0, 6, 4] = 0.92f;
			data[0, 6, 5] = 0.894f;
			data[0, 6, 6] = 0.865f;
			data[0, 6, 7] = 0.84f;
			data[0, 6, 8] = 0.811f;

			Data = data;
		}
    }
}
