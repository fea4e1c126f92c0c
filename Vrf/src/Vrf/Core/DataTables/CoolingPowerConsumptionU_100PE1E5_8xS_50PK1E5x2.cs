/*
 * Supplies a fixed 5 by 4 by 6 float table, with a source note, to TableBase through Comment and
 * Data in the constructor. It has the same layout and the same numbers as the PF1E5x2 table.
 */
using System;


namespace Vrf.Core.DataTables
{
	internal class CoolingPowerConsumptionU_100PE1E5_8xS_50PK1E5x2 : TableBase
	{
		public CoolingPowerConsumptionU_100PE1E5_8xS_50PK1E5x2()
		{
			Comment = "FROM FILE SM830211-05_captables.pdf";
			// Block keys run 23, 25, 27, 29, 32 down the first index, and each row-0 comment tags
			// its block with an RH percentage. Example: [4,3,4] is 4, the reading under heading 40
			// for row key 22 in the last block.
			var data = new Nullable<float>[5, 4, 6]
			{
				{
					{  23, 25, 30, 35,  40,   46 }, // Row[0,0] TO, RH=45%
					{  16,  3, 3.23f, 3.43f, 3.57f, 2.92f },
					{  19, 3.13f, 3.36f, 3.58f, 3.72f, 3.04f },
					{  22, 3.24f, 3.48f, 3.7f,  3.85f, 3.15f },
				},
				{
					{  25, 25, 30, 35,  40,   46 }, // Row[1,0] TO, RH=50%
					{  16, 3.05f, 3.28f, 3.49f, 3.63f, 2.97f },		
					{  19, 3.18f, 3.42f, 3.64f, 3.79f, 3.09f },
					{  22, 3.29f, 3.54f, 3.77f, 3.92f, 3.2f }
				},
				{
					{  27, 25, 30, 35,  40,   46 }, // Row[2,0] TO, RH=55%
					{  16,  3.1f, 3.33f, 3.55f, 3.69f, 3.02f },
					{  19, 3.24f, 3.48f, 3.7f,  3.85f, 3.15f },
					{  22, 3.35f, 3.6f,  3.83f, 3.98f, 3.25f }
				},
				{
					{  29, 25, 30, 35,  40,   46 }, // Row[3,0] TO, RH=60%
					{  16, 3.11f, 3.34f, 3.56f, 3.7f,  3.02f },
					{  19, 3.25f, 3.49f, 3.71f, 3.86f, 3.15f },
					{  22, 3.36f, 3.61f, 3.84f, 3.99f, 3.26f }
				},
				{
					{  32, 25, 30, 35,  40,   46 }, // Row[4,0] TO, RH=65%
					{  16, 3.12f, 3.35f, 3.56f, 3.71f, 3.03f },
					{  19, 3.25f,  3.5f, 3.72f, 3.87f, 3.16f },
					{  22, 3.37f, 3.62f, 3.85f,    4f, 3.27f }
				}
			};
			Data = data;
		}
	}
	
} 
