/*
 * Fills the same 5-by-4-by-6 keyed layout as its sibling tables, again only through the Comment
 * and Data members it inherits from TableBase, but with its own values and column keys.
 */
namespace Vrf.Core.DataTables {
    internal class SensibleHeatCapacityU_125PE1E5_8xCZ_280PAH1 : TableBase {
        public SensibleHeatCapacityU_125PE1E5_8xCZ_280PAH1() {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The last column key here is 46 rather than 43, and every cell holds a number, none
            // null. For example, block 29, row 16, column 40 is [3,1,4] = 12.4.
            Data = new float?[5,4,6] {
                {{23, 25, 30, 35, 40, 46},
                {16, 9.7f, 9.7f, 9.4f, 9.2f, 7.7f},
                {19, 7.4f, 7.4f, 7.1f, 6.9f, 5.5f},
                {22, 5.1f, 5.2f, 4.9f, 4.6f, 3.3f},
                },
                {{25, 25, 30, 35, 40, 46},
                {16, 11.5f, 11.6f, 11.2f, 11f, 8.6f},
                {19, 9.1f, 9.2f, 8.9f, 8.6f, 7.1f},
                {22, 6.8f, 6.8f, 6.6f, 6.3f, 5f},
                },
                {{27, 25, 30, 35, 40, 46},
                {16, 13.4f, 13.5f, 13.1f, 12.2f, 8.9f},
                {19, 11.1f, 11f, 10.6f, 10.4f, 8.8f},
                {22, 8.7f, 8.7f, 8.4f, 8.1f, 6.6f},
                },
                {{29, 25, 30, 35, 40, 46},
                {16, 13.8f, 13.8f, 13.3f, 12.4f, 9f},
                {19, 12.7f, 12.7f, 12.4f, 12.1f, 9.7f},
                {22, 10.4f, 10.4f, 10.1f, 9.7f, 8.3f},
                },
                {{32, 25, 30, 35, 40, 46},
                {16, 14, 14f, 13.5f, 12.6f, 9.2f},
                {19, 12.9f, 12.9f, 12.6f, 12.3f, 9.8f},
                {22, 10.5f, 10.5f, 10.3f, 9.9f, 8.3f}}
            };
        }
    }
}
