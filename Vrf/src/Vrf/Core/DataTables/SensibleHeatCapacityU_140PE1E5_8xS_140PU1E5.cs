/*
 * Builds one fixed three-dimensional table of nullable floats in its constructor and stores it,
 * with a source note, in the inherited TableBase members Comment and Data.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_140PE1E5_8xS_140PU1E5 : TableBase
    {
        public SensibleHeatCapacityU_140PE1E5_8xS_140PU1E5()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";

            // The initializer must fill exactly 5 by 4 by 6 cells or compilation fails. In every
            // block, row 0 starts with a value that rises from block to block (23 to 32) and then
            // repeats 25 to 46, while rows 1 to 3 start with 16, 19 and 22. No cell is null.
            Nullable<float>[,,] data = new Nullable<float>[5, 4, 6]
            { 
            {
                {23, 25, 30, 35, 40, 46},
                {16, 10.2f, 10.3f, 10, 9.6f, 8.1f},
                {19, 7.9f, 8f, 7.7f, 7.3f, 5.8f},
                {22, 5.7f, 5.6f, 5.4f, 5, 3.7f},
            },

            {
                {25, 25, 30, 35, 40, 46},
                {16, 12.1f, 12, 11.7f, 11.5f, 9.5f},
                {19, 9.7f, 9.7f, 9.3f, 9, 7.4f},
                {22, 7.4f, 7.3f, 7.1f, 6.8f, 5.3f},
            },

            {
                {27, 25, 30, 35, 40, 46},
                {16, 13.9f, 14, 13.6f, 13.4f, 9.9f},
                {19, 11.5f, 11.6f, 11.2f, 10.9f, 9.2f},
                {22, 9.2f, 9.3f, 8.9f, 8.6f, 6.9f},
            },

            {
                {29, 25, 30, 35, 40, 46},
                {16, 15.3f, 15.3f, 14.7f, 13.7f, 10f},
                {19, 13.2f, 13.3f, 12.8f, 12.5f, 10.7f},
                {22, 10.9f, 10.9f, 10.5f, 10.2f, 8.5f},
            },

            {
                {32, 25, 30, 35, 40, 46},
                {16, 15.5f, 15.5f, 14.9f, 13.9f, 10.2f},
                {19, 13.3f, 13.4f, 13f, 12.7f, 10.9f},
                {22, 11f, 11.1f, 10.7f, 10.4f, 8.6f},
            },
            };

            Data = data;
        }
    }
}
