/*
 * Supplies one fixed table of nullable floats to the TableBase it derives from, and sets both the
 * table and a source note once in the constructor. The data holds five blocks, marked Modus 0 to
 * 4. In each block, row 0 lists the column headers 25, 30, 35, 40 and 46 after its first cell, and
 * rows 1 to 3 start with 16, 19 and 22, with values at the crossings. Nothing is computed here,
 * and any lookup in the table happens outside this class.
 */
namespace Vrf.Core.DataTables
{
    #region  Using

    using Vrf.Core.DataTables;
    #endregion

    // ------------------------------------------------------------------------------
    /// <summary>
    /// Enthält Kühlleistungen für U140PE1E5.8xS-50PF1E5x3
    /// </summary>
    // ------------------------------------------------------------------------------
    internal class CoolingCapacityPerformanceU_140PE1E5_8xS_50PF1E5x3 :
        TableBase
    {
        #region  Construction and Destruction

        // ---------------------------------------------------------------------------
        /// <summary>
        /// Initiates a new instance of class
        /// <see cref="CoolingCapacityPerformanceU_140PE1E5_8xS_50PF1E5x3"/>.
        /// </summary>
        // ---------------------------------------------------------------------------
        public CoolingCapacityPerformanceU_140PE1E5_8xS_50PF1E5x3()
            : base()
        {
            // Records the name of the document the numbers below were taken from, so they can be
            // checked against it.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The array is indexed as [block, row, column] with shape 5 x 4 x 6. Every cell is
            // filled, so no null appears even though the element type allows it. The first cell of
            // each block rises from 23 to 32 and is the only header that differs between blocks.
            // For example, block 0, the row headed 19 and the column headed 35 give 14.5. Along
            // that row the values fall from 15.1 to 9.8. Keep every block at the same 4 x 6 shape,
            // because C# rejects rectangular array initializers with blocks of different sizes.
            Data = new float?[,,]
            {
                #region Modus 0
                {
                    { 23, 25, 30, 35, 40, 46 }, // Ixe
                    { 16, 14.1f, 14.1f, 13.6f, 12.6f, 9.2f }, // Qe * 100
                    { 19, 15.1f, 15.1f, 14.5f, 13.5f, 9.8f }, // Widm
                    { 22, 16.5f, 16.5f, 15.9f, 14.8f, 10.8f } // Sh
                },
                #endregion
                #region Modus 1
                {
                    { 25, 25, 30, 35, 40, 46 }, // Ixe
                    { 16, 14.6f, 14.6f, 14f, 13.1f, 9.5f }, // Qe * 100
                    { 19, 15.6f, 15.6f, 15f, 13.9f, 10.2f }, // Widm
                    { 22, 17.1f, 17.1f, 16.4f, 15.3f, 11.2f } // Sh
                },
                #endregion
                #region Modus 2
                {
                    { 27, 25, 30, 35, 40, 46 }, // Ixe
                    { 16, 15.1f, 15.1f, 14.5f, 13.5f, 9.9f }, // Qe * 100
                    { 19, 16.1f, 16.1f, 15.5f, 14.4f, 10.5f }, // Widm
                    { 22, 17.7f, 17.7f, 17f, 15.8f, 11.5f } // Sh
                },
                #endregion
                #region Modus 3
                {
                    { 29, 25, 30, 35, 40, 46 }, // Ixe
                    { 16, 15.3f, 15.3f, 14.7f, 13.7f, 10f }, // Qe * 100
                    { 19, 16.4f, 16.4f, 15.7f, 14.6f, 10.7f }, // Widm
                    { 22, 17.9f, 17.9f, 17.2f, 16f, 11.7f } // Sh
                },
                #endregion
                #region Modus 4
                {
                    { 32, 25, 30, 35, 40, 46 }, // Ixe
                    { 16, 15.5f, 15.5f, 14.9f, 13.9f, 10.2f }, // Qe * 100
                    { 19, 16.6f, 16.6f, 16f, 14.8f, 10.9f }, // Widm
                    { 22, 18.2f, 18.2f, 17.5f, 16.3f, 11.9f } // Sh
                }
                #endregion
            };
        }
        #endregion  Construction and Destruction
    }
}
