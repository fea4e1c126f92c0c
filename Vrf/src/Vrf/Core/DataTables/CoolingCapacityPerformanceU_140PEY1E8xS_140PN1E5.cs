namespace Vrf.Core.DataTables
{
    /// <summary>
    /// This table has the same shape and the same numbers as the PF1E5 table. Only the class name
    /// differs. When one table is corrected against the source document, the other has to be
    /// checked on its own, because nothing ties the two together.
    /// </summary>
    internal class CoolingCapacityPerformanceU_140PEY1E8xS_140PN1E5 : TableBase
    {
        /// <summary>
        /// Builds a new copy of the table on each construction. The type is float? so that missing
        /// points could be stored as null, but every cell here is filled in.
        /// </summary>
        public CoolingCapacityPerformanceU_140PEY1E8xS_140PN1E5()
        {
            // This names the same source document as the sibling table. Keep it in step with any
            // edit to the figures.
            Comment = "FROM SM830211-11CE_captables.pdf";
            // The layout is [block, row, column], 5 by 4 by 6. Row 0 of each block holds header
            // values rather than capacities. In the capacity rows, column 5 is always the smallest
            // value in its row. For example, in the 46L block at 54/25, the capacity falls from 16
            // to 9.2. Any interpolation across columns should therefore expect values that
            // decrease.
            var data = new float?[,,] {
{   //0 - 46L     CoolingCapacity
    { // 46      23
        23f     //0   CoolingCapacity
        , 25f   //1   CoolingCapacity
        , 30f   //2   CoolingCapacity
        , 35f   //3   CoolingCapacity
        , 40f   //4   CoolingCapacity
        , 43f   //5   CoolingCapacity
    },
    { // 54      25
        16f     //0   CoolingCapacity
        , 14.1f     //1   CoolingCapacity
        , 14.1f     //2   CoolingCapacity
        , 13.6f     //3   CoolingCapacity
        , 12.6f     //4   CoolingCapacity
        , 9.2f      //5   CoolingCapacity
    },
    { // 68      30
        19f     //0   CoolingCapacity
        , 15.1f     //1   CoolingCapacity
        , 15.1f     //2   CoolingCapacity
        , 14.5f     //3   CoolingCapacity
        , 13.5f     //4   CoolingCapacity
        , 9.8f      //5   CoolingCapacity
    },
    { // 82      35
        22f     //0   CoolingCapacity
        , 16.5f     //1   CoolingCapacity
        , 16.5f     //2   CoolingCapacity
        , 15.9f     //3   CoolingCapacity
        , 14.8f     //4   CoolingCapacity
        , 10.8f     //5   CoolingCapacity
    },
},
{   //1 - 51L     CoolingCapacity
    { // 46      23
        25f     //0   CoolingCapacity
        , 25f     //1   CoolingCapacity
        , 30f     //2   CoolingCapacity
        , 35f     //3   CoolingCapacity
        , 40f     //4   CoolingCapacity
        , 43f     //5   CoolingCapacity
    },
    { // 54      25
        16f     //0   CoolingCapacity
        , 14.6f     //1   CoolingCapacity
        , 14.6f     //2   CoolingCapacity
        , 14f     //3   CoolingCapacity
        , 13.1f     //4   CoolingCapacity
        , 9.5f      //5   CoolingCapacity
    },
    { // 68      30
        19f     //0   CoolingCapacity
        , 15.6f     //1   CoolingCapacity
        , 15.6f     //2   CoolingCapacity
        , 15f     //3   CoolingCapacity
        , 13.9f     //4   CoolingCapacity
        , 10.2f     //5   CoolingCapacity
    },
    { // 82      35
        22f     //0   CoolingCapacity
        , 17.1f     //1   CoolingCapacity
        , 17.1f     //2   CoolingCapacity
        , 16.4f     //3   CoolingCapacity
        , 15.3f     //4   CoolingCapacity
        , 11.2f     //5   CoolingCapacity
    },
},
{   //2 - 55L     CoolingCapacity
    { // 46      23
        27f     //0   CoolingCapacity
        , 25f     //1   CoolingCapacity
        , 30f     //2   CoolingCapacity
        , 35f     //3   CoolingCapacity
        , 40f     //4   CoolingCapacity
        , 43f     //5   CoolingCapacity
    },
    { // 54      25
        16f     //0   CoolingCapacity
        , 15.1f     //1   CoolingCapacity
        , 15.1f     //2   CoolingCapacity
        , 14.5f     //3   CoolingCapacity
        , 13.5f     //4   CoolingCapacity
        , 9.9f      //5   CoolingCapacity
    },
    { // 68      30
        19f     //0   CoolingCapacity
        , 16.1f     //1   CoolingCapacity
        , 16.1f     //2   CoolingCapacity
        , 15.5f     //3   CoolingCapacity
        , 14.4f     //4   CoolingCapacity
        , 10.5f     //5   CoolingCapacity
    },
    { // 82      35
        22f     //0   CoolingCapacity
        , 17.7f     //1   CoolingCapacity
        , 17.7f     //2   CoolingCapacity
        , 17f     //3   CoolingCapacity
        , 15.8f     //4   CoolingCapacity
        , 11.5f     //5   CoolingCapacity
    },
},
{   //3 - 59L     CoolingCapacity
    { // 46      23
        29f     //0   CoolingCapacity
        , 25f     //1   CoolingCapacity
        , 30f     //2   CoolingCapacity
        , 35f     //3   CoolingCapacity
        , 40f     //4   CoolingCapacity
        , 43f     //5   CoolingCapacity
    },
    { // 54      25
        16f     //0   CoolingCapacity
        , 15.3f     //1   CoolingCapacity
        , 15.3f     //2   CoolingCapacity
        , 14.7f     //3   CoolingCapacity
        , 13.7f     //4   CoolingCapacity
        , 10f      //5   CoolingCapacity
    },
    { // 68      30
        19f     //0   CoolingCapacity
        , 16.4f     //1   CoolingCapacity
        , 16.4f     //2   CoolingCapacity
        , 15.7f     //3   CoolingCapacity
        , 14.6f     //4   CoolingCapacity
        , 10.7f     //5   CoolingCapacity
    },
    { // 82      35
        22f     //0   CoolingCapacity
        , 17.9f     //1   CoolingCapacity
        , 17.9f     //2   CoolingCapacity
        , 17.2f     //3   CoolingCapacity
        , 16f     //4   CoolingCapacity
        , 11.7f     //5   CoolingCapacity
    },
},
{   //4 - 64L     CoolingCapacity
    { // 46      23
        32f     //0   CoolingCapacity
        , 25f     //1   CoolingCapacity
        , 30f     //2   CoolingCapacity
        , 35f     //3   CoolingCapacity
        , 40f     //4   CoolingCapacity
        , 43f     //5   CoolingCapacity
    },
    { // 54      25
        16f     //0   CoolingCapacity
        , 15.5f     //1   CoolingCapacity
        , 15.5f     //2   CoolingCapacity
        , 14.9f     //3   CoolingCapacity
        , 13.9f     //4   CoolingCapacity
        , 10.2f      //5   CoolingCapacity
    },
    { // 68      30
        19f     //0   CoolingCapacity
        , 16.6f     //1   CoolingCapacity
        , 16.6f     //2   CoolingCapacity
        , 16f     //3   CoolingCapacity
        , 14.8f     //4   CoolingCapacity
        , 10.9f     //5   CoolingCapacity
    },
    { // 82      35
        22f     //0   CoolingCapacity
        , 18.2f     //1   CoolingCapacity
        , 18.2f     //2   CoolingCapacity
        , 17.5f     //3   CoolingCapacity
        , 16.3f     //4   CoolingCapacity
        , 11.9f     //5   CoolingCapacity
    },
}
};
            // This assignment shares the array with Data without copying it. Whatever Data exposes
            // can be changed by a caller, and the change will stay for the life of this instance.
            Data = data;
      }
    }
}
