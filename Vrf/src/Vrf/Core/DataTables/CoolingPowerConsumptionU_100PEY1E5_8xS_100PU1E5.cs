/*
 * Builds a fixed lookup table with the same shape as the PT2E5 table but its own values, stored in
 * the base class's Comment and Data members when the object is constructed.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// ТАБЛИЦА ПОТРЕБЛЯЕМОЙ МОЩНОСТИ УЛИЧНОГО БЛОКА U-100PEY1E5  8xS-100PU1E5
    /// </summary>
    class CoolingPowerConsumptionU_100PEY1E5_8xS_100PU1E5: TableBase
    {
        public CoolingPowerConsumptionU_100PEY1E5_8xS_100PU1E5()
        {
			Comment = "FROM FILE SM830211-05_captables.pdf";

            // The keys sit in the same cells: [s,0,0] for the slice, row 0 for columns, column 0
            // for rows. The key-43 column is far below its neighbours; for example, Data1[4,3,5]
            // is 1.56 at slice 32, row 22.
            float?[,,] Data1 = {
			{{	23	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.37f	,	3.63f	,	3.90f	,	3.70f	,	1.39f	},
{	19	,	3.52f	,	3.79f	,	4.06f	,	3.86f	,	1.45f	},
{	22	,	3.64f	,	3.92f	,	4.20f	,	3.99f	,	1.50f	}},
			{{	25	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.43f	,	3.70f	,	3.96f	,	3.76f	,	1.41f	},
{	19	,	3.58f	,	3.85f	,	4.13f	,	3.93f	,	1.47f	},
{	22	,	3.70f	,	3.99f	,	4.27f	,	4.06f	,	1.53f	}},
			{{	27	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.49f	,	3.76f	,	4.03f	,	3.83f	,	1.44f	},
{	19	,	3.64f	,	3.92f	,	4.20f	,	3.99f	,	1.50f	},
{	22	,	3.76f	,	4.05f	,	4.35f	,	4.13f	,	1.55f	}},
			{{	29	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.50f	,	3.77f	,	4.04f	,	3.84f	,	1.44f	},
{	19	,	3.65f	,	3.93f	,	4.21f	,	4.00f	,	1.50f	},
{	22	,	3.77f	,	4.06f	,	4.36f	,	4.14f	,	1.56f	}},
			{{	32	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.50f	,	3.78f	,	4.05f	,	3.84f	,	1.44f	},
{	19	,	3.65f	,	3.94f	,	4.22f	,	4.01f	,	1.51f	},
{	22	,	3.78f	,	4.07f	,	4.37f	,	4.15f	,	1.56f	}}
    };
        
			// Header keys share the array with the readings, so row 0 and column 0 of each slice
			// hold keys, not readings.
			Data = Data1;
		}
	}
}
