/*
 * Builds one fixed three-dimensional table of nullable floats and hands it, with a source note, to
 * the Comment and Data members inherited from TableBase. Nothing is read or computed at run time,
 * so changing a value means editing the literal below.
 */
#region


#endregion

namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_125PEY1E5_8xS_125PF1E5 : TableBase
    {
        public SensibleHeatCapacityU_125PEY1E5_8xS_125PF1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Indexing is [block, row, column] over five blocks of four rows by six columns. Row 0
            // of each block holds a corner value (23, 25, 27, 29 or 32) followed by the same five
            // headers 25 to 43, and rows 1 to 3 start with 16, 19 or 22. For example, data[2,1,3]
            // is 12.3f: the block with corner 27, the row starting 16 and the column headed 35.
            float?[,,] data = new float?[,,]
                              {
                                  {
                                      {23.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 9.3f, 9.2f, 8.9f, 7.5f, 4.7f},
                                      {19.0f, 7.1f, 7.0f, 6.8f, 5.6f, 3.4f},
                                      {22.0f, 4.9f, 4.8f, 4.6f, 3.7f, 2.0f}
                                  },
                                  {
                                      {25.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 11.2f, 10.8f, 10.6f, 9.1f, 5.4f},
                                      {19.0f, 8.8f, 8.6f, 8.4f, 7.0f, 4.4f},
                                      {22.0f, 6.6f, 6.5f, 6.2f, 5.1f, 3.0f}
                                  },
                                  {
                                      {27.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 13.0f, 12.7f, 12.3f, 10.2f, 5.6f},
                                      {19.0f, 10.6f, 10.3f, 10.2f, 8.6f, 5.5f},
                                      {22.0f, 8.3f, 8.2f, 7.9f, 6.6f, 4.0f}
                                  },
                                  {
                                      {29.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 13.6f, 13.2f, 12.8f, 10.3f, 5.7f},
                                      {19.0f, 12.2f, 12.0f, 11.7f, 10.0f, 6.1f},
                                      {22.0f, 10.0f, 9.8f, 9.5f, 8.0f, 5.0f}
                                  },
                                  {
                                      {32.0f, 25.0f, 30.0f, 35.0f, 40.0f, 43.0f},
                                      {16.0f, 13.8f, 13.4f, 13.0f, 10.5f, 5.8f},
                                      {19.0f, 12.4f, 12.2f, 11.9f, 10.1f, 6.1f},
                                      {22.0f, 10.2f, 9.9f, 9.6f, 8.2f, 5.1f}
                                  }
                              };
            // Every cell is filled, so no element is null even though the element type allows it.
            Data = data;
        }
    }
}
