/*
 * Builds the same 5×4×6 nullable-single layout as CoolingPowerConsumptionU_125PE1E5_8xS_60PU1E5x2
 * and assigns it to Data, tagged with the source document name.
 */
using System;
using System.Windows.Forms;

namespace Vrf.Core.DataTables
{
	class CoolingPowerConsumptionU_125PEY1E5_8xCZ_280PAH1 : TableBase
	{
		public CoolingPowerConsumptionU_125PEY1E5_8xCZ_280PAH1()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Header rows here end at 43 rather than 46. The values under that last header are far
			// lower than the rest of their row: data[0, 1, 5] is 1.72 beside 4.58 under 40. Block
			// header first cells again run 23, 25, 27, 29, 32, and data rows are keyed 16, 19 and
			// 22.
			Single?[,,] data = new Single?[5, 4, 6]
			{
				{//上記以外(40～43℃)
					{23f    ,25f    ,30f    ,35f   ,40f    ,43f   },
					{16f    ,4.18f  ,4.5f   ,4.82f ,4.58f  ,1.72f },
					{19f    ,4.36f  ,4.69f  ,5.03f ,4.78f  ,1.8f  },
					{22f    ,4.51f  ,4.86f  ,5.2f  ,4.95f  ,1.86f }
				},{//上限20℃(35℃以下)
					{25f    ,25f    ,30f    ,35f   ,40f    ,43f   },
					{16f    ,4.25f  ,4.57f  ,4.9f  ,4.66f  ,1.75f },
					{19f    ,4.43f  ,4.77f  ,5.12f ,4.86f  ,1.83f },
					{22f    ,4.58f  ,4.94f  ,5.29f ,5.03f  ,1.89f }
				},{//全範囲20℃(-10～15℃)
					{27f    ,25f    ,30f    ,35f   ,40f    ,43f   },
					{16f    ,4.32f  ,4.65f  ,4.99f ,4.74f  ,1.78f },
					{19f    ,4.5f   ,4.85f  ,5.2f  ,4.94f  ,1.86f },
					{22f    ,4.66f  ,5.02f  ,5.38f ,5.11f  ,1.92f }
				},{//全範囲20℃(20～25℃)
					{29f    ,25f    ,30f    ,35f   ,40f    ,43f   },
					{16f    ,4.33f  ,4.66f  ,5f    ,4.75f  ,1.78f },
					{19f    ,4.51f  ,4.86f  ,5.21f ,4.95f  ,1.86f },
					{22f    ,4.67f  ,5.03f  ,5.39f ,5.12f  ,1.93f }
				},{//全範囲20℃(16～19℃)
					{32f    ,25f    ,30f    ,35f   ,40f    ,43f   },
					{16f    ,4.34f  ,4.67f  ,5.01f ,4.76f  ,1.79f },
					{19f    ,4.52f  ,4.88f  ,5.23f ,4.97f  ,1.87f },
					{22f    ,4.68f  ,5.04f  ,5.41f ,5.14f  ,1.93f }
				}
			};
			Data = data;
		}
	}
}
