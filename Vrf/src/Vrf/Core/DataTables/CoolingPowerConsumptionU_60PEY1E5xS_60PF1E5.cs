/*
 * Builds a fixed table of float values in its constructor and hands it to TableBase through the
 * inherited Data and Comment members. The array is 5 blocks of 4 rows by 6 columns. Only the
 * top-left cell differs between blocks (23, 25, 27, 29, 32). The rest of the first row, the rest
 * of the first column and all fifteen inner values repeat unchanged in every block.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_60PEY1E5xS_60PF1E5 : TableBase
    {
        public CoolingPowerConsumptionU_60PEY1E5xS_60PF1E5()
        {
            // Only stores a fixed text; nothing in this class reads it back.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // Typed float? although no cell here is null. Inner values rise along each row up to
            // the column headed 35 and fall after it, e.g. the row starting 16 reads 2.3, 2.52,
            // 2.74, 2.41, 2.19. They also rise down each column, e.g. 2.3, 2.39, 2.49.
            float?[,,] data = new float?[,,]
            {
                    {
                            {23.0f, 25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f, 2.3f, 2.52f,  2.74f,  2.41f,  2.19f},
                            {19.0f, 2.39f,2.62f,  2.85f,  2.51f,  2.28f} ,
                            {22.0f, 2.49f,2.73f,  2.96f,  2.61f,  2.38f},
                    },
                    {
                             {25.0f, 25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f,  2.3f, 2.52f,  2.74f,  2.41f, 2.19f},
                            {19.0f,  2.39f,2.62f,  2.85f,  2.51f,  2.28f},
                            {22.0f,  2.49f,2.73f,  2.96f,  2.61f,  2.38f},
                    },
                    {
                             {27.0f, 25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f,  2.3f, 2.52f,  2.74f,  2.41f,  2.19f},
                            {19.0f,  2.39f,2.62f,  2.85f,  2.51f,  2.28f},
                            {22.0f,  2.49f,2.73f,  2.96f,  2.61f,  2.38f},
                    }, 
                    {
                             {29.0f, 25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f,  2.3f, 2.52f,  2.74f,  2.41f,  2.19f},
                            {19.0f,  2.39f,2.62f,  2.85f,  2.51f,  2.28f} ,
                            {22.0f,  2.49f,2.73f,  2.96f,  2.61f,  2.38f},
                    },
                    {
                             {32.0f,  25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f,  2.3f, 2.52f,  2.74f,  2.41f,  2.19f},
                            {19.0f,  2.39f,2.62f,  2.85f,  2.51f,  2.28f},
                            {22.0f,  2.49f,2.73f,  2.96f,  2.61f,  2.38f},
                    }
            };

            // Set last, so Data receives the complete 5×4×6 array.
            Data = data;
        }
    }
}
