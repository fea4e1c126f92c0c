/*
 * Fills the Comment and Data members inherited from TableBase with a constant grid. Nothing is
 * computed here, so any lookup or interpolation over these numbers happens in TableBase.
 */
namespace Vrf.Core.DataTables
{
    class CoolingPowerConsumptionU_100PE1E5_8xS_100PU1E5 : TableBase
    {
        public CoolingPowerConsumptionU_100PE1E5_8xS_100PU1E5()
        {
            // Holds a text label naming the source of the numbers; it does not change any value in
            // the grid.
            Comment = "FROM FILE SM830211-05_captables.pdf";

            float?[,,] data;

            // The grid has five blocks of four rows by six columns. Row 0 of each block starts
            // with 23, 25, 27, 29 or 32, then lists 25, 30, 35, 40 and 46. Rows 1 to 3 start with
            // 16, 19 or 22, then give five values. For example, data[4, 3, 4] is the 4 in the last
            // block, in the 22 row, under the 40 column.
            data = new float?[,,]
                    {
                        {
                            {23,  25,  30,  35,  40,  46},
                            {16,   3,      3.23f,  3.43f,  3.57f,  2.92f},
                            {19,   3.13f,  3.36f,  3.58f,  3.72f,  3.04f},
                            {22,   3.24f,  3.48f,  3.7f,   3.85f,  3.15f}
                        },
                        {
                            {25,  25,  30,  35,  40,  46},
                            {16,   3.05f,  3.28f,  3.49f,  3.63f,  2.97f},
                            {19,   3.18f,  3.42f,  3.64f,  3.79f,  3.09f},
                            {22,   3.29f,  3.54f,  3.77f,  3.92f,  3.2f}
                        },
                        {
                            {27,  25,  30,  35,  40,  46},
                            {16,   3.1f,   3.33f,  3.55f,  3.69f,  3.02f},
                            {19,   3.24f,  3.48f,  3.7f,   3.85f,  3.15f},
                            {22,   3.35f,  3.6f,   3.83f,  3.98f,  3.25f}
                        },
                        {
                            {29,  25,  30,  35,  40,  46},
                            {16,   3.11f,  3.34f,  3.56f,  3.7f,   3.02f},
                            {19,   3.25f,  3.49f,  3.71f,  3.86f,  3.15f},
                            {22,   3.36f,  3.61f,  3.84f,  3.99f,  3.26f}
                        },
                        {
                            {32,  25,  30,  35,  40,  46},
                            {16,   3.12f,  3.35f,  3.56f,  3.71f,  3.03f},
                            {19,   3.25f,  3.5f,   3.72f,  3.87f,  3.16f},
                            {22,   3.37f,  3.62f,  3.85f,  4,      3.27f}
                        },
                    };

            // Passes the finished grid to TableBase only after every cell has been set.
            Data = data;
        }
    }
}
