namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Same axes and layout as the PT1E5x3 table. Only the capacity cells differ; for example,
	/// [0,1,1] is 10 here against 9.4 there.
	/// </summary>
	internal class SensibleHeatCapacityU_100PE1E5_8xS_36PT2E5x3 : TableBase
	{
		public SensibleHeatCapacityU_100PE1E5_8xS_36PT2E5x3()
		{
			// Names the catalogue document the figures come from, which is the same document as
			// for the PT1E5x3 table.
			Comment = "FROM FILE " + "SM830211-05_captables.pdf";

			// The sizes 5, 4 and 6 must match the initializer exactly or the build fails, so
			// adding a temperature means changing both. Every cell is filled, although the element
			// type allows null.
			float?[,,] _data = new float?[5, 4, 6] {

				// x0 == 0
				{ {  /*y0*/23,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/10f,       /*y2*/10f,       /*y3*/9.7f,       /*y4*/9.5f,       /*y5*/7.4f },
				  {  /*y0*/19,        /*y1*/7.3f,       /*y2*/7.3f,       /*y3*/7.1f,       /*y4*/6.8f,       /*y5*/5.6f },
				  {  /*y0*/22,        /*y1*/4.8f,       /*y2*/4.8f,       /*y3*/4.7f,       /*y4*/4.3f,       /*y5*/3.2f } },
				
				// x0 == 1
				{ {  /*y0*/25,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/11.8f,      /*y2*/11.8f,      /*y3*/11.3f,      /*y4*/10.5f,      /*y5*/7.7f },
				  {  /*y0*/19,        /*y1*/9.3f,       /*y2*/9.3f,       /*y3*/9f,         /*y4*/8.7f,       /*y5*/7.4f },
				  {  /*y0*/22,        /*y1*/6.7f,       /*y2*/6.7f,       /*y3*/6.4f,       /*y4*/6.2f,       /*y5*/4.9f } },
				
				// x0 == 2
				{ {  /*y0*/27,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/12.2f,      /*y2*/12.2f,      /*y3*/11.7f,      /*y4*/10.9f,      /*y5*/8f },
				  {  /*y0*/19,        /*y1*/11.4f,      /*y2*/11.4f,      /*y3*/11f,        /*y4*/10.8f,      /*y5*/8.5f },
				  {  /*y0*/22,        /*y1*/8.6f,       /*y2*/8.6f,       /*y3*/8.5f,       /*y4*/8.1f,       /*y5*/6.8f } },
				
				// x0 == 3
				{ {  /*y0*/29,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/12.4f,      /*y2*/12.4f,      /*y3*/11.9f,      /*y4*/11f,        /*y5*/8.1f },
				  {  /*y0*/19,        /*y1*/13.2f,      /*y2*/13.2f,      /*y3*/12.7f,      /*y4*/11.8f,      /*y5*/8.6f },
				  {  /*y0*/22,        /*y1*/10.7f,      /*y2*/10.7f,      /*y3*/10.3f,      /*y4*/10.1f,      /*y5*/8.7f } },
				
				// x0 == 4
				{ {  /*y0*/32,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/12.5f,      /*y2*/12.5f,      /*y3*/12.1f,      /*y4*/11.2f,      /*y5*/8.2f },
				  {  /*y0*/19,        /*y1*/13.4f,      /*y2*/13.4f,      /*y3*/12.9f,      /*y4*/12f,        /*y5*/8.8f },
				  {  /*y0*/22,        /*y1*/10.8f,      /*y2*/10.8f,      /*y3*/10.4f,      /*y4*/10.3f,      /*y5*/8.8f } },
				

			};

			// Data holds the axis cells too: row 0 and column 0 of each block are temperatures,
			// not capacities.
			Data = _data;
		}
	}
}
