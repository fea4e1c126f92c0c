/*
 * Supplies TableBase with a second fixed 5 by 4 by 6 table of nullable floats and the same source
 * note. Its first rows and first columns match the neighbouring table, and only the remaining
 * cells differ.
 */
using System;

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_140PE1E5_8xS_50PF1E5x3 : TableBase
    {
        public SensibleHeatCapacityU_140PE1E5_8xS_50PF1E5x3()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";

            // Every cell is filled, so no float? entry is null. The first index picks a block. Row
            // 0 of each block carries the block's leading value followed by the shared column
            // values, and each later row carries its own leading value in column 0.
            Nullable<float>[,,] data = new Nullable<float>[5, 4, 6]
            {
            {
                {23, 25, 30, 35, 40, 46},
                {16, 11.6f, 11.7f, 11.5f, 11.1f, 9.2f},
                {19, 8.6f, 8.6f, 8.3f, 8f, 6.5f},
                {22, 5.5f, 5.5f, 5.3f, 4.9f, 3.6f},
            },

            {
                {25, 25, 30, 35, 40, 46},
                {16, 14.1f, 14.2f, 13.7f, 13.1f, 9.5f},
                {19, 10.9f, 11, 10.6f, 10.3f, 8.7f},
                {22, 7.8f, 7.8f, 7.5f, 7.2f, 5.7f},
            },

            {
                {27, 25, 30, 35, 40, 46},
                {16, 15.1f, 15.1f, 14.5f, 13.5f, 9.9f},
                {19, 13.4f, 13.4f, 13f, 12.8f, 10.5f},
                {22, 10.3f, 10.2f, 9.9f, 9.6f, 8f},
            },

            {
                {29, 25, 30, 35, 40, 46},
                {16, 15.3f, 15.3f, 14.7f, 13.7f, 10f},
                {19, 15.7f, 15.8f, 15.3f, 14.6f, 10.7f},
                {22, 12.5f, 12.6f, 12.2f, 11.9f, 10.2f},
            },

            {
                {32, 25, 30, 35, 40, 46},
                {16, 15.5f, 15.5f, 14.9f, 13.9f, 10.2f},
                {19, 15.9f, 16f, 15.5f, 14.8f, 10.9f},
                {22, 12.7f, 12.8f, 12.4f, 12.1f, 10.4f},
            },
            };

            Data = data;
        }
    }
}
