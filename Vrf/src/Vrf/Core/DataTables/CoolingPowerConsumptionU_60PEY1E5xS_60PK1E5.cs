/*
 * Builds a fixed float table in its constructor and passes it to TableBase through the inherited
 * Data and Comment members. The layout, first row, first column and per-block corner values (23 to
 * 32) match the PF1E5 table. Every one of the fifteen inner values is lower here, e.g. 2.64
 * instead of 2.74 in the row starting 16 under the column headed 35.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_60PEY1E5xS_60PK1E5 : TableBase
    {
        public CoolingPowerConsumptionU_60PEY1E5xS_60PK1E5()
        {
            // Same fixed text as the PF1E5 table; it is only stored.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            // The five blocks share identical inner values, so any lookup that varies only the
            // block returns the same number, e.g. 2.75 at row 19 under 35 in every block. Rows
            // peak under 35, e.g. 2.22, 2.43, 2.64, 2.32, 2.12.
            float?[,,] data = new float?[,,]
            {
                    {
                            {23.0f, 25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f, 2.22f,2.43f,  2.64f,  2.32f,  2.12f},
                            {19.0f, 2.31f,2.53f,  2.75f,  2.42f,  2.20f} ,
                            {22.0f, 2.40f,2.63f,  2.86f,  2.52f,  2.29f},
                    },
                    {
                             {25.0f, 25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f,  2.22f,2.43f, 2.64f, 2.32f, 2.12f},
                            {19.0f,  2.31f,2.53f,  2.75f, 2.42f,  2.20f},
                            {22.0f,  2.40f,2.63f,  2.86f,  2.52f,  2.29f},
                    },
                    {
                             {27.0f, 25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f,  2.22f,2.43f,  2.64f,  2.32f,  2.12f},
                            {19.0f,  2.31f,2.53f,  2.75f,  2.42f,  2.20f},
                            {22.0f,  2.40f,2.63f,  2.86f,  2.52f,  2.29f},
                    }, 
                    {
                             {29.0f, 25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f, 2.22f,2.43f, 2.64f,  2.32f,  2.12f},
                            {19.0f, 2.31f,2.53f,  2.75f, 2.42f,  2.20f} ,
                            {22.0f, 2.40f,2.63f,  2.86f,  2.52f,  2.29f},
                    },
                    {
                             {32.0f,  25.0f,30.0f,35.0f,40.0f,43.0f } ,
                            {16.0f,  2.22f,2.43f,  2.64f,  2.32f,  2.12f},
                            {19.0f,  2.31f,2.53f,  2.75f,  2.42f,  2.20f},
                            {22.0f,  2.40f,2.63f,  2.86f,  2.52f,  2.29f},
                    }
            };

            // Assigned after the array is fully initialised, so Data always holds all 5×4×6 cells.
            Data = data;
        }
    }
}
