/*
 * Builds a fixed lookup table and stores it with its source note in the inherited Comment and Data
 * fields; nothing is computed at run time. In each of the five 4×6 slices, row 0 pairs a slice key
 * in column 0 with five ascending column keys. Rows 1 to 3 each pair a row key with five values.
 */
using System;

namespace Vrf.Core.DataTables
{
	internal class CoolingCapacityPerformanceU_71PE1E5_8xS_36PT2E5x2 : TableBase
	{
		//3 Way
		//RN=(BF+IDU)/(AF+ODU)
		//OT=Outoor temprature
		public CoolingCapacityPerformanceU_71PE1E5_8xS_36PT2E5x2()
		{
            this.Comment = "FROM SM830211-11CE_captables.pdf";

            // Only the slice key (23, 25, 27, 29, 32) differs between slices, so t[0,2,3] and
            // t[4,2,3] both hold 8, the entry at row key 19 and column key 35.
            Nullable<float>[, ,] t =
                new Nullable<float>[5, 4, 6]
                {
                    {
                        {23,25,30,35,40,46},
                        {16,8.1f,7.9f,7.6f,7.2f,6.3f},
                        {19,8.5f,8.3f,8,7.5f,6.6f},
                        {22,9,8.7f,8.3f,7.8f,6.8f}
                    },
                    {
                        {25,25,30,35,40,46},
                        {16,8.1f,7.9f,7.6f,7.2f,6.3f},
                        {19,8.5f,8.3f,8,7.5f,6.6f},
                        {22,9,8.7f,8.3f,7.8f,6.8f}
                    },                    
                    {
                        {27,25,30,35,40,46},
                        {16,8.1f,7.9f,7.6f,7.2f,6.3f},
                        {19,8.5f,8.3f,8,7.5f,6.6f},
                        {22,9,8.7f,8.3f,7.8f,6.8f}
                    },                    
                    {
                        {29,25,30,35,40,46},
                        {16,8.1f,7.9f,7.6f,7.2f,6.3f},
                        {19,8.5f,8.3f,8,7.5f,6.6f},
                        {22,9,8.7f,8.3f,7.8f,6.8f}
                    },  
                    {
                        {32,25,30,35,40,46},
                        {16,8.1f,7.9f,7.6f,7.2f,6.3f},
                        {19,8.5f,8.3f,8,7.5f,6.6f},
                        {22,9,8.7f,8.3f,7.8f,6.8f}
                    }                  
                };

            this.Data = t;
		}
	}
}
