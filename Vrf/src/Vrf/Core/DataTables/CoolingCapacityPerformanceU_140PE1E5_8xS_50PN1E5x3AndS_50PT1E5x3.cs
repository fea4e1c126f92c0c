/*
 * Defines two TableBase subclasses whose constructors fill the inherited Comment and Data members
 * with fixed literal values, so nothing here is computed at runtime. Both classes carry the same
 * source note and, cell for cell, the same 5×4×6 array. A change to one table leaves the other
 * unchanged unless it is copied across.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_140PE1E5_8xS_50PN1E5x3 : DataTables.TableBase
    {
        public CoolingCapacityPerformanceU_140PE1E5_8xS_50PN1E5x3()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            
            // Each of the five blocks is four rows of six cells. Row 0 repeats 25, 30, 35, 40, 46
            // after a leading cell that grows from block to block (23, 25, 27, 29, 32). Column 0
            // of rows 1 to 3 repeats 16, 19, 22 in every block. The other cells fall along each
            // row, for example from 14.1 to 9.2 in block 0, and rise down the rows and from block
            // to block. Columns 1 and 2 match in every row. The element type is nullable, yet no
            // cell here is null.
            Data = new float?[,,]
            {
                {
                    {23f,25f,30f,35f,40f,46f},
                    {16f,14.1f,14.1f,13.6f,12.6f,9.2f},
                    {19f,15.1f,15.1f,14.5f,13.5f,9.8f},
                    {22f,16.5f,16.5f,15.9f,14.8f,10.8f}
                },
                {
                    {25f,25f,30f,35f,40f,46f},
                    {16f,14.6f,14.6f,14f,13.1f,9.5f},
                    {19f,15.6f,15.6f,15f,13.9f,10.2f},
                    {22f,17.1f,17.1f,16.4f,15.3f,11.2f}
                },
                {
                    {27f,25f,30f,35f,40f,46f},
                    {16f,15.1f,15.1f,14.5f,13.5f,9.9f},
                    {19f,16.1f,16.1f,15.5f,14.4f,10.5f},
                    {22f,17.7f,17.7f,17f,15.8f,11.5f}
                },
                {
                    {29f,25f,30f,35f,40f,46f},
                    {16f,15.3f,15.3f,14.7f,13.7f,10f},
                    {19f,16.4f,16.4f,15.7f,14.6f,10.7f},
                    {22f,17.9f,17.9f,17.2f,16f,11.7f}
                },
                {
                    {32f,25f,30f,35f,40f,46f},
                    {16f,15.5f,15.5f,14.9f,13.9f,10.2f},
                    {19f,16.6f,16.6f,16f,14.8f,10.9f},
                    {22f,18.2f,18.2f,17.5f,16.3f,11.9f}
                }
            };
        }
    }

    internal class CoolingCapacityPerformanceU_140PE1E5_8xS_50PT1E5x3 : DataTables.TableBase
    {
        public CoolingCapacityPerformanceU_140PE1E5_8xS_50PT1E5x3()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";

            // This is the same array literal as the table above, so edits must be made to both to
            // keep them identical.
            Data = new float?[,,]
            {
                {
                    {23f,25f,30f,35f,40f,46f},
                    {16f,14.1f,14.1f,13.6f,12.6f,9.2f},
                    {19f,15.1f,15.1f,14.5f,13.5f,9.8f},
                    {22f,16.5f,16.5f,15.9f,14.8f,10.8f}
                },
                {
                    {25f,25f,30f,35f,40f,46f},
                    {16f,14.6f,14.6f,14f,13.1f,9.5f},
                    {19f,15.6f,15.6f,15f,13.9f,10.2f},
                    {22f,17.1f,17.1f,16.4f,15.3f,11.2f}
                },
                {
                    {27f,25f,30f,35f,40f,46f},
                    {16f,15.1f,15.1f,14.5f,13.5f,9.9f},
                    {19f,16.1f,16.1f,15.5f,14.4f,10.5f},
                    {22f,17.7f,17.7f,17f,15.8f,11.5f}
                },
                {
                    {29f,25f,30f,35f,40f,46f},
                    {16f,15.3f,15.3f,14.7f,13.7f,10f},
                    {19f,16.4f,16.4f,15.7f,14.6f,10.7f},
                    {22f,17.9f,17.9f,17.2f,16f,11.7f}
                },
                {
                    {32f,25f,30f,35f,40f,46f},
                    {16f,15.5f,15.5f,14.9f,13.9f,10.2f},
                    {19f,16.6f,16.6f,16f,14.8f,10.9f},
                    {22f,18.2f,18.2f,17.5f,16.3f,11.9f}
                }
            };
        }
    }
}
