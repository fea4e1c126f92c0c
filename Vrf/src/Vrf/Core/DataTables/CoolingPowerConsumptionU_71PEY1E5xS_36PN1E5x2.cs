namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Same layout as the PK1E5x2 table, but with higher power readings at every capacity and
	/// temperature.
	/// </summary>
	internal class CoolingPowerConsumptionU_71PEY1E5xS_36PN1E5x2 : TableBase
	{
		public CoolingPowerConsumptionU_71PEY1E5xS_36PN1E5x2() :
			base()
		{
			// Comes from the same source file as the PK1E5x2 table.
			this.Comment = "FROM FILE SM830211-05_captables.pdf";

			// The grid is 5 by 4 by 6. In each slice, row 0 holds the temperatures 25 to 43 and
			// column 0 holds the capacities 16, 19 and 22 kW.
			float?[,,] data = new float?[5, 4, 6];

			// Cell [n,0,0] is each slice's key: 23, 25, 27, 29 and 32. It is not a temperature,
			// even though it shares row 0 with them.
			data[0, 0, 0] = 23.0f;
			data[0, 0, 1] = 25.0f;
			data[0, 0, 2] = 30.0f;
			data[0, 0, 3] = 35.0f;
			data[0, 0, 4] = 40.0f;
			data[0, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[0, 1, 0] = 16.0f;
			data[0, 1, 1] = 2.66f;
			data[0, 1, 2] = 2.91f;
			// At 16 kW and 35 degrees the draw is 3.17, compared with 2.88 in the PK1E5x2 table.
			data[0, 1, 3] = 3.17f;
			data[0, 1, 4] = 2.79f;
			data[0, 1, 5] = 2.54f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[0, 2, 0] = 19.0f;
			data[0, 2, 1] = 2.77f;
			data[0, 2, 2] = 3.04f;
			data[0, 2, 3] = 3.30f;
			data[0, 2, 4] = 2.90f;
			data[0, 2, 5] = 2.65f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[0, 3, 0] = 22.0f;
			data[0, 3, 1] = 2.88f;
			data[0, 3, 2] = 3.16f;
			data[0, 3, 3] = 3.43f;
			data[0, 3, 4] = 3.02f;
			data[0, 3, 5] = 2.75f;

			// The readings match the first slice exactly. Any change must go into all five slices,
			// or lookups will differ by slice key.
			data[1, 0, 0] = 25.0f;
			data[1, 0, 1] = 25.0f;
			data[1, 0, 2] = 30.0f;
			data[1, 0, 3] = 35.0f;
			data[1, 0, 4] = 40.0f;
			data[1, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[1, 1, 0] = 16.0f;
			data[1, 1, 1] = 2.66f;
			data[1, 1, 2] = 2.91f;
			data[1, 1, 3] = 3.17f;
			data[1, 1, 4] = 2.79f;
			data[1, 1, 5] = 2.54f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[1, 2, 0] = 19.0f;
			data[1, 2, 1] = 2.77f;
			data[1, 2, 2] = 3.04f;
			data[1, 2, 3] = 3.30f;
			data[1, 2, 4] = 2.90f;
			data[1, 2, 5] = 2.65f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[1, 3, 0] = 22.0f;
			data[1, 3, 1] = 2.88f;
			data[1, 3, 2] = 3.16f;
			data[1, 3, 3] = 3.43f;
			data[1, 3, 4] = 3.02f;
			data[1, 3, 5] = 2.75f;

			data[2, 0, 0] = 27.0f;
			data[2, 0, 1] = 25.0f;
			data[2, 0, 2] = 30.0f;
			data[2, 0, 3] = 35.0f;
			data[2, 0, 4] = 40.0f;
			data[2, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[2, 1, 0] = 16.0f;
			data[2, 1, 1] = 2.66f;
			data[2, 1, 2] = 2.91f;
			data[2, 1, 3] = 3.17f;
			data[2, 1, 4] = 2.79f;
			data[2, 1, 5] = 2.54f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[2, 2, 0] = 19.0f;
			data[2, 2, 1] = 2.77f;
			data[2, 2, 2] = 3.04f;
			data[2, 2, 3] = 3.30f;
			data[2, 2, 4] = 2.90f;
			data[2, 2, 5] = 2.65f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[2, 3, 0] = 22.0f;
			data[2, 3, 1] = 2.88f;
			data[2, 3, 2] = 3.16f;
			data[2, 3, 3] = 3.43f;
			data[2, 3, 4] = 3.02f;
			data[2, 3, 5] = 2.75f;

			data[3, 0, 0] = 29.0f;
			data[3, 0, 1] = 25.0f;
			data[3, 0, 2] = 30.0f;
			data[3, 0, 3] = 35.0f;
			data[3, 0, 4] = 40.0f;
			data[3, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[3, 1, 0] = 16.0f;
			data[3, 1, 1] = 2.66f;
			data[3, 1, 2] = 2.91f;
			data[3, 1, 3] = 3.17f;
			data[3, 1, 4] = 2.79f;
			data[3, 1, 5] = 2.54f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[3, 2, 0] = 19.0f;
			data[3, 2, 1] = 2.77f;
			data[3, 2, 2] = 3.04f;
			data[3, 2, 3] = 3.30f;
			data[3, 2, 4] = 2.90f;
			data[3, 2, 5] = 2.65f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[3, 3, 0] = 22.0f;
			data[3, 3, 1] = 2.88f;
			data[3, 3, 2] = 3.16f;
			data[3, 3, 3] = 3.43f;
			data[3, 3, 4] = 3.02f;
			data[3, 3, 5] = 2.75f;

			data[4, 0, 0] = 32.0f;
			data[4, 0, 1] = 25.0f;
			data[4, 0, 2] = 30.0f;
			data[4, 0, 3] = 35.0f;
			data[4, 0, 4] = 40.0f;
			data[4, 0, 5] = 43.0f;
			// Puissance frigorifique totale1), (16.0kW) total cooling capacity in 1) Kw
			data[4, 1, 0] = 16.0f;
			data[4, 1, 1] = 2.66f;
			data[4, 1, 2] = 2.91f;
			data[4, 1, 3] = 3.17f;
			data[4, 1, 4] = 2.79f;
			data[4, 1, 5] = 2.54f;
			// Puissance frigorifique totale1), (19.0kW) total cooling capacity in 1) Kw
			data[4, 2, 0] = 19.0f;
			data[4, 2, 1] = 2.77f;
			data[4, 2, 2] = 3.04f;
			data[4, 2, 3] = 3.30f;
			data[4, 2, 4] = 2.90f;
			data[4, 2, 5] = 2.65f;
			// Puissance frigorifique totale1), (22.0kW) total cooling capacity in 1) Kw
			data[4, 3, 0] = 22.0f;
			data[4, 3, 1] = 2.88f;
			data[4, 3, 2] = 3.16f;
			data[4, 3, 3] = 3.43f;
			data[4, 3, 4] = 3.02f;
			data[4, 3, 5] = 2.75f;

			// The table is fully populated before it is assigned, so it contains no null cells.
			this.Data = data;
		}
	}
}
