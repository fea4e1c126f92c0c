namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Electrical power drawn in cooling for this outdoor unit combination. Each slice is a small
	/// grid whose first row holds outside temperatures and whose first column holds total cooling
	/// capacities.
	/// </summary>
	internal class CoolingPowerConsumptionU_71PEY1E5xS_36PK1E5x2 : TableBase
	{
		public CoolingPowerConsumptionU_71PEY1E5xS_36PK1E5x2() :
			base()
		{
			// Names the source capacity tables, so a reader can check the figures against them.
			this.Comment = "FROM FILE SM830211-05_captables.pdf";

			// The array is 5 slices by 4 rows by 6 columns. Row 0 and column 0 of each slice are
			// axis labels, so the power readings sit at rows 1 to 3 and columns 1 to 5.
			float?[,,] data = new float?[5, 4, 6];

			// Cell [n,0,0] holds the slice's own key: 23, 25, 27, 29 and 32 across the five
			// slices. The other cells of row 0 are the outside temperatures 25, 30, 35, 40 and 43.
			data[0, 0, 0] = 23.0f;
			data[0, 0, 1] = 25.0f;
			data[0, 0, 2] = 30.0f;
			data[0, 0, 3] = 35.0f;
			data[0, 0, 4] = 40.0f;
			data[0, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[0, 1, 0] = 16.0f;
			// The reading sits under the temperature in the same column. For example, at 16 kW and
			// 35 degrees ([0,1,3]) the unit draws 2.88.
			data[0, 1, 1] = 2.42f;
			data[0, 1, 2] = 2.65f;
			// Within a row, the draw peaks at 35 degrees and is lower at 40 and 43, as the table
			// gives it.
			data[0, 1, 3] = 2.88f;
			data[0, 1, 4] = 2.53f;
			data[0, 1, 5] = 2.31f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[0, 2, 0] = 19.0f;
			data[0, 2, 1] = 2.52f;
			data[0, 2, 2] = 2.76f;
			data[0, 2, 3] = 3.00f;
			data[0, 2, 4] = 2.64f;
			data[0, 2, 5] = 2.40f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[0, 3, 0] = 22.0f;
			data[0, 3, 1] = 2.62f;
			data[0, 3, 2] = 2.87f;
			data[0, 3, 3] = 3.12f;
			data[0, 3, 4] = 2.74f;
			data[0, 3, 5] = 2.50f;

			// All five slices repeat the same readings. Only the key in [n,0,0] differs, so an
			// edit to one slice must be copied to the others to keep them equal.
			data[1, 0, 0] = 25.0f;
			data[1, 0, 1] = 25.0f;
			data[1, 0, 2] = 30.0f;
			data[1, 0, 3] = 35.0f;
			data[1, 0, 4] = 40.0f;
			data[1, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[1, 1, 0] = 16.0f;
			data[1, 1, 1] = 2.42f;
			data[1, 1, 2] = 2.65f;
			data[1, 1, 3] = 2.88f;
			data[1, 1, 4] = 2.53f;
			data[1, 1, 5] = 2.31f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[1, 2, 0] = 19.0f;
			data[1, 2, 1] = 2.52f;
			data[1, 2, 2] = 2.76f;
			data[1, 2, 3] = 3.00f;
			data[1, 2, 4] = 2.64f;
			data[1, 2, 5] = 2.40f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[1, 3, 0] = 22.0f;
			data[1, 3, 1] = 2.62f;
			data[1, 3, 2] = 2.87f;
			data[1, 3, 3] = 3.12f;
			data[1, 3, 4] = 2.74f;
			data[1, 3, 5] = 2.50f;

			data[2, 0, 0] = 27.0f;
			data[2, 0, 1] = 25.0f;
			data[2, 0, 2] = 30.0f;
			data[2, 0, 3] = 35.0f;
			data[2, 0, 4] = 40.0f;
			data[2, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[2, 1, 0] = 16.0f;
			data[2, 1, 1] = 2.42f;
			data[2, 1, 2] = 2.65f;
			data[2, 1, 3] = 2.88f;
			data[2, 1, 4] = 2.53f;
			data[2, 1, 5] = 2.31f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[2, 2, 0] = 19.0f;
			data[2, 2, 1] = 2.52f;
			data[2, 2, 2] = 2.76f;
			data[2, 2, 3] = 3.00f;
			data[2, 2, 4] = 2.64f;
			data[2, 2, 5] = 2.40f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[2, 3, 0] = 22.0f;
			data[2, 3, 1] = 2.62f;
			data[2, 3, 2] = 2.87f;
			data[2, 3, 3] = 3.12f;
			data[2, 3, 4] = 2.74f;
			data[2, 3, 5] = 2.50f;

			data[3, 0, 0] = 29.0f;
			data[3, 0, 1] = 25.0f;
			data[3, 0, 2] = 30.0f;
			data[3, 0, 3] = 35.0f;
			data[3, 0, 4] = 40.0f;
			data[3, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[3, 1, 0] = 16.0f;
			data[3, 1, 1] = 2.42f;
			data[3, 1, 2] = 2.65f;
			data[3, 1, 3] = 2.88f;
			data[3, 1, 4] = 2.53f;
			data[3, 1, 5] = 2.31f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[3, 2, 0] = 19.0f;
			data[3, 2, 1] = 2.52f;
			data[3, 2, 2] = 2.76f;
			data[3, 2, 3] = 3.00f;
			data[3, 2, 4] = 2.64f;
			data[3, 2, 5] = 2.40f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[3, 3, 0] = 22.0f;
			data[3, 3, 1] = 2.62f;
			data[3, 3, 2] = 2.87f;
			data[3, 3, 3] = 3.12f;
			data[3, 3, 4] = 2.74f;
			data[3, 3, 5] = 2.50f;

			data[4, 0, 0] = 32.0f;
			data[4, 0, 1] = 25.0f;
			data[4, 0, 2] = 30.0f;
			data[4, 0, 3] = 35.0f;
			data[4, 0, 4] = 40.0f;
			data[4, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[4, 1, 0] = 16.0f;
			data[4, 1, 1] = 2.42f;
			data[4, 1, 2] = 2.65f;
			data[4, 1, 3] = 2.88f;
			data[4, 1, 4] = 2.53f;
			data[4, 1, 5] = 2.31f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[4, 2, 0] = 19.0f;
			data[4, 2, 1] = 2.52f;
			data[4, 2, 2] = 2.76f;
			data[4, 2, 3] = 3.00f;
			data[4, 2, 4] = 2.64f;
			data[4, 2, 5] = 2.40f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[4, 3, 0] = 22.0f;
			data[4, 3, 1] = 2.62f;
			data[4, 3, 2] = 2.87f;
			data[4, 3, 3] = 3.12f;
			data[4, 3, 4] = 2.74f;
			data[4, 3, 5] = 2.50f;

			// Every cell is assigned before Data is set, so no null remains in this table.
			this.Data = data;
		}
	}
}
