namespace Vrf.Core.DataTables
{
	/// <summary>
	/// Sensible cooling capacity for one unit combination, with the temperature axes stored in the
	/// same array as the values.
	/// </summary>
	internal class SensibleHeatCapacityU_100PE1E5_8xS_36PT1E5x3 : TableBase
	{
		public SensibleHeatCapacityU_100PE1E5_8xS_36PT1E5x3()
		{
			// Names the catalogue document the figures come from, so any cell can be checked
			// against it.
			Comment = "FROM FILE " + "SM830211-05_captables.pdf";

			// In each x0 block, cell [x0,0,0] is that block's temperature (23 to 32). The rest of
			// row 0 holds the column temperatures 25 to 46, and column 0 of rows 1 to 3 holds 16,
			// 19 and 22. All three axes ascend. For example, [0,1,1] = 9.4 is the capacity at 23,
			// 16 and 25.
			float?[,,] _data = new float?[5, 4, 6] {

				// x0 == 0
				{ {  /*y0*/23,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/9.4f,       /*y2*/9.4f,       /*y3*/9.1f,       /*y4*/8.9f,       /*y5*/7.4f },
				  {  /*y0*/19,        /*y1*/6.9f,       /*y2*/6.9f,       /*y3*/6.7f,       /*y4*/6.4f,       /*y5*/5.2f },
				  {  /*y0*/22,        /*y1*/4.5f,       /*y2*/4.5f,       /*y3*/4.4f,       /*y4*/4f,         /*y5*/3f } },
				
				// x0 == 1
				{ {  /*y0*/25,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/11.2f,      /*y2*/11.2f,      /*y3*/10.9f,      /*y4*/10.5f,      /*y5*/7.7f },
				  {  /*y0*/19,        /*y1*/8.8f,       /*y2*/8.8f,       /*y3*/8.5f,       /*y4*/8.2f,       /*y5*/7f },
				  {  /*y0*/22,        /*y1*/6.3f,       /*y2*/6.3f,       /*y3*/6f,         /*y4*/5.8f,       /*y5*/4.6f } },
				
				// x0 == 2
				{ {  /*y0*/27,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/12.2f,      /*y2*/12.2f,      /*y3*/11.7f,      /*y4*/10.9f,      /*y5*/8f },
				  {  /*y0*/19,        /*y1*/10.7f,      /*y2*/10.7f,      /*y3*/10.4f,      /*y4*/10.2f,      /*y5*/8.5f },
				  {  /*y0*/22,        /*y1*/8.1f,       /*y2*/8.1f,       /*y3*/8f,         /*y4*/7.6f,       /*y5*/6.4f } },
				
				// x0 == 3
				{ {  /*y0*/29,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/12.4f,      /*y2*/12.4f,      /*y3*/11.9f,      /*y4*/11f,        /*y5*/8.1f },
				  {  /*y0*/19,        /*y1*/12.4f,      /*y2*/12.4f,      /*y3*/12.2f,      /*y4*/11.8f,      /*y5*/8.6f },
				  {  /*y0*/22,        /*y1*/10f,        /*y2*/10f,        /*y3*/9.7f,       /*y4*/9.5f,       /*y5*/8.2f } },
				
				// x0 == 4
				{ {  /*y0*/32,        /*y1*/25,         /*y2*/30,         /*y3*/35,         /*y4*/40,         /*y5*/46 },
				  {  /*y0*/16,        /*y1*/12.5f,      /*y2*/12.5f,      /*y3*/12.1f,      /*y4*/11.2f,      /*y5*/8.2f },
				  {  /*y0*/19,        /*y1*/12.6f,      /*y2*/12.6f,      /*y3*/12.4f,      /*y4*/12f,        /*y5*/8.8f },
				  {  /*y0*/22,        /*y1*/10.2f,      /*y2*/10.2f,      /*y3*/9.8f,       /*y4*/9.7f,       /*y5*/8.3f } },
				

			};

			Data = _data;
		}
	}
}
