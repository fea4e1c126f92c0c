/*
 * Builds a fixed lookup table for one unit combination: the constructor fills the base class's
 * Comment and Data members, and no other logic runs here.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// ТАБЛИЦА ПОТРЕБЛЯЕМОЙ МОЩНОСТИ УЛИЧНОГО БЛОКА U-100PEY1E5  8xS-100PT2E5
    /// </summary>
    class CoolingPowerConsumptionU_100PEY1E5_8xS_100PT2E5: TableBase
    {
        public CoolingPowerConsumptionU_100PEY1E5_8xS_100PT2E5()
        {
			Comment = "FROM FILE SM830211-05_captables.pdf";

            // Five slices of 4 by 6 cells. In each slice, [0,0] is the slice key (23 to 32), the
            // rest of row 0 holds column keys 25 to 43, and rows 1 to 3 start with row keys 16,
            // 19, 22. For example, Data1[1,2,3] is 4.27 at slice 25, row 19, column 35.
            float?[,,] Data1 = {
			{{	23	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.49f	,	3.76f	,	4.02f	,	3.82f	,	2.64f	},
{	19	,	3.64f	,	3.92f	,	4.20f	,	3.99f	,	2.75f	},
{	22	,	3.76f	,	4.05f	,	4.34f	,	4.13f	,	2.84f	}},
			{{	25	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.54f	,	3.82f	,	4.09f	,	3.89f	,	2.68f	},
{	19	,	3.70f	,	3.98f	,	4.27f	,	4.06f	,	2.80f	},
{	22	,	3.82f	,	4.12f	,	4.42f	,	4.20f	,	2.89f	}},
			{{	27	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.60f	,	3.88f	,	4.16f	,	3.95f	,	2.73f	},
{	19	,	3.76f	,	4.05f	,	4.34f	,	4.12f	,	2.84f	},
{	22	,	3.89f	,	4.19f	,	4.49f	,	4.27f	,	2.94f	}},
			{{	29	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.61f	,	3.89f	,	4.17f	,	3.96f	,	2.73f	},
{	19	,	3.77f	,	4.06f	,	4.35f	,	4.13f	,	2.85f	},
{	22	,	3.90f	,	4.20f	,	4.50f	,	4.28f	,	2.95f	}},
			{{	32	,	25	,	30	,	35	,	40	,	43	},
{	16	,	3.62f	,	3.90f	,	4.18f	,	3.97f	,	2.74f	},
{	19	,	3.78f	,	4.07f	,	4.36f	,	4.14f	,	2.86f	},
{	22	,	3.91f	,	4.21f	,	4.51f	,	4.29f	,	2.96f	}}
    };
        
			// Every cell is filled, so no slot of this nullable array is null.
			Data = Data1;
		}
	}
}
