namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Holds one fixed cooling-capacity table built in the constructor. Nothing here checks the
    /// shape or the values, so whatever reads Data must cope with the layout as written.
    /// </summary>
    internal class CoolingCapacityPerformanceU_140PEY1E8xS_140PF1E5 : TableBase
    {
        /// <summary>
        /// Builds the whole table on every construction, so the figures stay in the program and no
        /// file is read at run time.
        /// </summary>
        public CoolingCapacityPerformanceU_140PEY1E8xS_140PF1E5()
        {
            // This names the source document, so the figures can be checked against it. Leave it
            // matching the data below.
            Comment = "FROM SM830211-11CE_captables.pdf";
            // The array is 5 by 4 by 6, indexed as [block, row, column]. The five blocks are
            // labelled 46L, 51L, 55L, 59L and 64L. Row 0 is a header row, and rows 1 to 3 hold
            // capacities for the row labels 54/25, 68/30 and 82/35. In C# the rows of a
            // rectangular array must all have the same length, so adding a column means adding it
            // to every row of every block.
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
            // The array is handed over as it is. Its shape and block order are what any
            // index-based reader relies on, so reordering blocks or rows silently changes the
            // results. Each block's row 0 begins with a different number, for example 23 for 46L
            // and 32 for 64L, and then repeats 25, 30, 35, 40 and 43.
            Data = data;
      }
    }
}
