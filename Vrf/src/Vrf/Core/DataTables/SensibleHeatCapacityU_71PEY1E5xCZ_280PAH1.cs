
/*
 * Defines one fixed lookup grid of float values, which the constructor builds and assigns to the
 * base class's Data.
 */
namespace Vrf.Core.DataTables {
    internal class SensibleHeatCapacityU_71PEY1E5xCZ_280PAH1 : TableBase {
        public SensibleHeatCapacityU_71PEY1E5xCZ_280PAH1() {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The grid is indexed [slice, row, column] as 5×4×6. In each slice, row 0 holds the
            // slice key (23 to 32) and then five column keys from 25 to 43. Rows 1 to 3 hold a row
            // key (16, 19 or 22) and then five values. For example, slice 25, row 19, column 30
            // reads 5.3.
            float?[, ,] dataTmp = new float?[,,] {
            { { 23 , 25 , 30 , 35 , 40 , 43 } ,
              { 16 , 6.1f , 5.9f , 5.7f , 5 , 4.6f } ,
              { 19 , 4.6f , 4.4f , 4.2f , 3.7f , 3.4f } ,
              { 22 , 3.1f , 3 , 2.8f , 2.4f , 2.1f } },
            { { 25 , 25 , 30 , 35 , 40 , 43 } ,
              { 16 , 7 , 6.8f , 6.7f , 5.7f , 5.3f } ,
              { 19 , 5.6f , 5.3f , 5.1f , 4.5f , 4.2f } ,
              { 22 , 4 , 3.9f , 3.7f , 3.2f , 2.9f } },
            { { 27 , 25 , 30 , 35 , 40 , 43 } ,
              { 16 , 7.9f , 7.5f , 7.2f , 6.1f , 5.5f } ,
              { 19 , 6.5f , 6.3f , 6.1f , 5.2f , 5 } ,
              { 22 , 4.9f , 4.8f , 4.7f , 4 , 3.7f } },
            { { 29 , 25 , 30 , 35 , 40 , 43 } ,
              { 16 , 7.9f , 7.5f , 7.2f , 6.1f , 5.5f } ,
              { 19 , 7.5f , 7.2f , 6.9f , 6.1f , 5.7f } ,
              { 22 , 6 , 5.7f , 5.6f , 4.9f , 4.6f } },
            { { 32 , 25 , 30 , 35 , 40 , 43 } ,
              { 16 , 7.9f , 7.5f , 7.2f , 6.1f , 5.5f } ,
              { 19 , 7.5f , 7.2f , 6.9f , 6.1f , 5.7f } ,
              { 22 , 6 , 5.7f , 5.6f , 4.9f , 4.6f } },
        };
            // Every cell is filled, so no nulls are stored here.
            Data = dataTmp;
        }
    }
}
