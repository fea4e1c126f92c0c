// ReSharper disable once CheckNamespace
namespace Vrf.Core.DataTables {
    /// <summary>
    /// Holds one fixed table of nullable float values on the members inherited from TableBase; the
    /// constructor fills it and the class has no other members.
    /// </summary>
    internal class CoolingCapacityPerformanceU_71PEY1E5xS_71PT1E5: TableBase {
         public CoolingCapacityPerformanceU_71PEY1E5xS_71PT1E5() {

                // Comment names the source document that the values below are marked as coming
                // from.
                Comment = "FROM SM830211-11CE_captables.pdf";

                // The array is 5 by 4 by 6: five slabs, each a header row followed by three rows
                // of six cells. Only the first cell of each header row tells the slabs apart,
                // rising 23, 25, 27, 29, 32; every other cell is identical across all five slabs.
                float?[, ,] newData = {
                
            //U-71PE, Y1E5: COOLING CAPACTIY
                
                    {
                        {23f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                        {19f, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f}, 
                        {22f, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                    },

                    {
                        {25f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                        {19f, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f}, 
                        {22f, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                    },

                    {
                        {27f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                        {19f, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f}, 
                        {22f, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                    },

                    {
                        {29f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                        {19f, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f}, 
                        {22f, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                    },

                    
                    {
                        {32f, 25f, 30f, 35f, 40f, 43f},
                        {16f, 7.9f, 7.5f, 7.2f, 6.1f, 5.5f},
                        {19f, 8.5f, 8.1f, 7.7f, 6.5f, 5.9f}, 
                        {22f, 9.2f, 8.8f, 8.4f, 7.1f, 6.4f}
                    }
                };

                // Data is assigned once, after the literal is fully built, so the object leaves
                // the constructor with its table in place.
                Data = newData;
            }
    }
}
