/*
 * Builds one fixed lookup table of nullable floats in three dimensions and stores it, with a short
 * source note, in the Comment and Data members inherited from TableBase. The constructor holds all
 * of the code and sets both members once, so a new instance already carries its complete table.
 * Each of the nine slices is a grid whose first row and first column hold its own keys, so the
 * axes travel inside the array instead of in separate arrays. Within every slice, the rows keyed
 * -7.6, -5.6 and -3.7 hold the same values. For slice keys 50 to 100, the rows keyed 6, 7.9, 9.8
 * and 11.8 also repeat, so those grids are flat at both ends. Only slices 110 to 130 keep changing
 * above row key 6, and no cell is null even though the element type allows it.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields or methods of its own. Everything it adds is the content written into the
    /// inherited members, so changing the table means editing the array literal below and keeping
    /// its header row and key column in place.
    /// </summary>
    internal class OUHeatingCapa2530HP : TableBase
    {
        /// <summary>
        /// Takes no arguments and always assigns the same content. The array expression creates a
        /// new array on each construction, so two instances never start out sharing one array
        /// object.
        /// </summary>
        public OUHeatingCapa2530HP()
        {
            // Free text naming the document the figures were taken from. Nothing in this
            // constructor reads it, and the table values do not depend on it.
            Comment = "FROM FILE Pertial load M2.doc";
            // Indexed as Data[slice, row, column], with 9 slices of 11 rows by 6 columns. The
            // compiler rejects a multidimensional literal unless every slice has that exact shape,
            // so a new row or column must be added to all nine. In each slice, row 0 holds the
            // slice key (50 to 130 in steps of 10) followed by the column keys 16 to 24. Column 0
            // of rows 1 to 10 holds the row keys -7.6 to 11.8, all ascending. For example,
            // Data[5,7,3] (slice 100, row 6, column 20) holds 100. That cell equals its slice key
            // for slices 50 to 100, but slice 110 gives 101.3.
            Data = new float?[,,]
                       {
                           {
                               {50, 16, 18, 20, 22, 24},
                               {-7.6f, 54.2f, 54.4f, 54.7f, 54.7f, 54.7f},
                               {-5.6f, 54.2f, 54.4f, 54.7f, 54.7f, 54.7f},
                               {-3.7f, 54.2f, 54.4f, 54.7f, 54.7f, 54.7f},
                               {-0.7f, 54.2f, 54.3f, 54.7f, 54.9f, 54.8f},
                               {2.2f, 51.6f, 51.1f, 52.8f, 52.1f, 53},
                               {4.1f, 49.8f, 49.7f, 49.2f, 49.5f, 49.3f},
                               {6, 50.6f, 50.6f, 50, 50.2f, 50},
                               {7.9f, 50.6f, 50.6f, 50, 50.2f, 50},
                               {9.8f, 50.6f, 50.6f, 50, 50.2f, 50},
                               {11.8f, 50.6f, 50.6f, 50, 50.2f, 50}
                           },
                           {
                               {60, 16, 18, 20, 22, 24},
                               {-7.6f, 62.6f, 62.7f, 63.1f, 63.1f, 63.1f},
                               {-5.6f, 62.6f, 62.7f, 63.1f, 63.1f, 63.1f},
                               {-3.7f, 62.6f, 62.7f, 63.1f, 63.1f, 63.1f},
                               {-0.7f, 62.7f, 62.8f, 63.2f, 63.4f, 63.3f},
                               {2.2f, 61.2f, 60.7f, 62.2f, 61.2f, 61.7f},
                               {4.1f, 60, 59.8f, 59.1f, 58.9f, 58.4f},
                               {6, 60.9f, 60.7f, 60, 59.8f, 59.2f},
                               {7.9f, 60.9f, 60.7f, 60, 59.8f, 59.2f},
                               {9.8f, 60.9f, 60.7f, 60, 59.8f, 59.2f},
                               {11.8f, 60.9f, 60.7f, 60, 59.8f, 59.2f}
                           },
                           {
                               {70, 16, 18, 20, 22, 24},
                               {-7.6f, 72.8f, 73, 73.5f, 73.6f, 72.8f},
                               {-5.6f, 72.8f, 73, 73.5f, 73.6f, 72.8f},
                               {-3.7f, 72.8f, 73, 73.5f, 73.6f, 72.8f},
                               {-0.7f, 73.8f, 74, 73.4f, 73.3f, 72.7f},
                               {2.2f, 70.8f, 70.2f, 71.6f, 70.3f, 69.7f},
                               {4.1f, 70, 69.7f, 68.9f, 68.5f, 67.6f},
                               {6, 71.1f, 70.8f, 70, 69.5f, 68.6f},
                               {7.9f, 71.1f, 70.8f, 70, 69.5f, 68.6f},
                               {9.8f, 71.1f, 70.8f, 70, 69.5f, 68.6f},
                               {11.8f, 71.1f, 70.8f, 70, 69.5f, 68.6f}
                           },
                           {
                               {80, 16, 18, 20, 22, 24},
                               {-7.6f, 81.2f, 81.4f, 81.8f, 81.1f, 80.2f},
                               {-5.6f, 81.2f, 81.4f, 81.8f, 81.1f, 80.2f},
                               {-3.7f, 81.2f, 81.4f, 81.8f, 81.1f, 80.2f},
                               {-0.7f, 82.3f, 82.5f, 81.9f, 81, 80.3f},
                               {2.2f, 80.4f, 79.9f, 81.1f, 78.6f, 77.4f},
                               {4.1f, 80, 79.7f, 78.8f, 78.1f, 76.8f},
                               {6, 81.3f, 81, 80, 78.8f, 77.6f},
                               {7.9f, 81.3f, 81, 80, 78.8f, 77.6f},
                               {9.8f, 81.3f, 81, 80, 78.8f, 77.6f},
                               {11.8f, 81.3f, 81, 80, 78.8f, 77.6f}
                           },
                           {
                               {90, 16, 18, 20, 22, 24},
                               {-7.6f, 82.4f, 82.6f, 83.1f, 83.2f, 83.2f},
                               {-5.6f, 82.4f, 82.6f, 83.1f, 83.2f, 83.2f},
                               {-3.7f, 82.4f, 82.6f, 83.1f, 83.2f, 83.2f},
                               {-0.7f, 83.6f, 83.8f, 84.3f, 84.3f, 84.3f},
                               {2.2f, 87.7f, 87.4f, 85.8f, 85.7f, 86.1f},
                               {4.1f, 90.2f, 89.6f, 88.6f, 88.4f, 88.3f},
                               {6, 91.6f, 91, 90, 89.2f, 89.1f},
                               {7.9f, 91.6f, 91, 90, 89.2f, 89.1f},
                               {9.8f, 91.6f, 91, 90, 89.2f, 89.1f},
                               {11.8f, 91.6f, 91, 90, 89.2f, 89.1f}
                           },
                           {
                               {100, 16, 18, 20, 22, 24},
                               {-7.6f, 82.9f, 83.1f, 83.8f, 83.9f, 83.7f},
                               {-5.6f, 82.9f, 83.1f, 83.8f, 83.9f, 83.7f},
                               {-3.7f, 82.9f, 83.1f, 83.8f, 83.9f, 83.7f},
                               {-0.7f, 84.3f, 84.5f, 85.2f, 85.3f, 85},
                               {2.2f, 96.4f, 95.3f, 94.2f, 90.9f, 86.8f},
                               {4.1f, 100.7f, 99.6f, 98.5f, 94.9f, 90.7f},
                               {6, 102.3f, 101.1f, 100, 96.4f, 92.1f},
                               {7.9f, 102.3f, 101.1f, 100, 96.4f, 92.1f},
                               {9.8f, 102.3f, 101.1f, 100, 96.4f, 92.1f},
                               {11.8f, 102.3f, 101.1f, 100, 96.4f, 92.1f}
                           },
                           {
                               {110, 16, 18, 20, 22, 24},
                               {-7.6f, 83, 83.2f, 83.9f, 83.9f, 83.8f},
                               {-5.6f, 83, 83.2f, 83.9f, 83.9f, 83.8f},
                               {-3.7f, 83, 83.2f, 83.9f, 83.9f, 83.8f},
                               {-0.7f, 84.4f, 84.6f, 85.3f, 85.3f, 85.1f},
                               {2.2f, 97.6f, 96.5f, 95.5f, 92, 87.9f},
                               {4.1f, 102, 100.9f, 99.8f, 96.1f, 91.9f},
                               {6, 103.6f, 102.4f, 101.3f, 97.6f, 93.3f},
                               {7.9f, 105, 103.8f, 102.6f, 98.9f, 94.5f},
                               {9.8f, 105.7f, 104.5f, 103.3f, 99.6f, 95.2f},
                               {11.8f, 106.4f, 105.1f, 104, 100.2f, 95.8f}
                           },
                           {
                               {120, 16, 18, 20, 22, 24},
                               {-7.6f, 83.4f, 83.7f, 84.4f, 84.6f, 84.3f},
                               {-5.6f, 83.4f, 83.7f, 84.4f, 84.6f, 84.3f},
                               {-3.7f, 83.4f, 83.7f, 84.4f, 84.6f, 84.3f},
                               {-0.7f, 84.9f, 85.2f, 85.9f, 86.1f, 85.7f},
                               {2.2f, 100.7f, 99.7f, 98.5f, 94.9f, 90.7f},
                               {4.1f, 105.2f, 104.1f, 102.9f, 99.3f, 94.7f},
                               {6, 106.7f, 105.4f, 104.2f, 100.5f, 96f},
                               {7.9f, 108.2f, 106.9f, 105.6f, 101.8f, 97.2f},
                               {9.8f, 109.9f, 108.7f, 107.4f, 103.5f, 98.9f},
                               {11.8f, 111.6f, 110.4f, 109.1f, 105.1f, 100.5f}
                           },
                           {
                               {130, 16, 18, 20, 22, 24},
                               {-7.6f, 83.7f, 84f, 85.5f, 85.6f, 85.5f},
                               {-5.6f, 83.7f, 84f, 85.5f, 85.6f, 85.5f},
                               {-3.7f, 83.7f, 84f, 85.5f, 85.6f, 85.5f},
                               {-0.7f, 85.2f, 85.5f, 87.1f, 87, 86.9f},
                               {2.2f, 103.9f, 102.8f, 102.6f, 98.8f, 94.5f},
                               {4.1f, 106.7f, 105.4f, 105.3f, 101.3f, 96.7f},
                               {6, 108.1f, 106.9f, 106.6f, 102.6f, 97.9f},
                               {7.9f, 112.3f, 111.1f, 110.9f, 106.8f, 102},
                               {9.8f, 114.1f, 112.8f, 112.6f, 108.5f, 103.6f},
                               {11.8f, 115.8f, 114.6f, 114.4f, 110.3f, 105.4f}
                           }
                       };
        }
    }
}
