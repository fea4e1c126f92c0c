/*
 * Builds a 5×4×6 nullable-float lookup table and hands it, with its source note, to the inherited
 * Comment and Data fields. It uses the same slice, row and column keys as the PT2E5x2 table.
 */
using System;

namespace Vrf.Core.DataTables
{
	internal class CoolingCapacityPerformanceU_71PE1E5_8xS_36PU1E5x2 : TableBase
	{
		//3 Way
		//RN=(BF+IDU)/(AF+ODU)
		//OT=Outoor temprature
		public CoolingCapacityPerformanceU_71PE1E5_8xS_36PU1E5x2()
		{
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // Every body value here is higher than its PT2E5x2 counterpart, for example 9.3
            // against 9 at row key 22 and column key 25.
            Nullable<float>[, ,] t =
				new Nullable<float>[5, 4, 6]
					{
                        {
                            {23,25,30,35,40,46},
                            {16,8.3f,8.1f,7.8f,7.4f,6.5f},
                            {19,8.7f,8.5f,8.2f,7.7f,6.7f},
                            {22,9.3f,8.9f,8.6f,8f,7}
                        },
						{
							{25,25,30,35,40,46},
							{16,8.3f,8.1f,7.8f,7.4f,6.5f},
							{19,8.7f,8.5f,8.2f,7.7f,6.7f},
                            {22,9.3f,8.9f,8.6f,8f,7}
						},
						{
							{27,25,30,35,40,46},
							{16,8.3f,8.1f,7.8f,7.4f,6.5f},
							{19,8.7f,8.5f,8.2f,7.7f,6.7f},
                            {22,9.3f,8.9f,8.6f,8f,7}
						},
						{
							{29,25,30,35,40,46},
							{16,8.3f,8.1f,7.8f,7.4f,6.5f},
							{19,8.7f,8.5f,8.2f,7.7f,6.7f},
                            {22,9.3f,8.9f,8.6f,8f,7}
						},
						{
							{32,25,30,35,40,46},
							{16,8.3f,8.1f,7.8f,7.4f,6.5f},
							{19,8.7f,8.5f,8.2f,7.7f,6.7f},
                            {22,9.3f,8.9f,8.6f,8f,7}
						}
					};

			this.Data = t;
		}
	}
}
