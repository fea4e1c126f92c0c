/*
 * Builds one fixed three-dimensional table of nullable floats and hands it, with a source note, to
 * the Comment and Data members inherited from TableBase. Nothing is read or computed at run time,
 * so changing a value means editing the literal below.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PEY1E5_8xS_125PN1E5 : TableBase
    {
        public SensibleHeatCapacityU_125PEY1E5_8xS_125PN1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexing is [block, row, column] over five blocks of four rows by six columns. Row 0
            // of each block holds a corner value (23, 25, 27, 29 or 32) followed by the same five
            // headers 25 to 43, and rows 1 to 3 start with 16, 19 or 22. For example, data[2,1,3]
            // is 12.6f: the block with corner 27, the row starting 16 and the column headed 35.
            float?[,,] data = new float?[,,]
                              {
                                  {
                                      {23.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 9.6f, 9.3f, 9.0f, 7.7f, 4.8f},
                                      {19.0f, 7.3f, 7.1f, 6.9f, 5.8f, 3.5f},
                                      {22.0f, 5.0f, 4.9f, 4.7f, 3.8f, 2.1f}
                                  },
                                  {
                                      {25.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 11.3f, 11.1f, 10.8f, 9.3f, 5.4f},
                                      {19.0f, 8.9f, 8.8f, 8.6f, 7.2f, 4.5f},
                                      {22.0f, 6.7f, 6.6f, 6.3f, 5.2f, 3.1f}
                                  },
                                  {
                                      {27.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 13.2f, 12.9f, 12.6f, 10.2f, 5.6f},
                                      {19.0f, 10.8f, 10.5f, 10.3f, 8.7f, 5.6f},
                                      {22.0f, 8.6f, 8.3f, 8.1f, 6.7f, 4.1f}
                                  },
                                  {
                                      {29.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 13.6f, 13.2f, 12.8f, 10.3f, 5.7f},
                                      {19.0f, 12.5f, 12.1f, 11.9f, 10.2f, 6.1f},
                                      {22.0f, 10.2f, 9.9f, 9.7f, 8.1f, 5.1f}
                                  },
                                  {
                                      {32.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 13.8f, 13.4f, 13.0f, 10.5f, 5.8f},
                                      {19.0f, 12.6f, 12.3f, 12.1f, 10.3f, 6.1f},
                                      {22.0f, 10.4f, 10.0f, 9.9f, 8.3f, 5.2f}
                                  }
                              };
            // Every cell is filled, so no element is null even though the element type allows it.
            Data = data;
        }
    }
}
