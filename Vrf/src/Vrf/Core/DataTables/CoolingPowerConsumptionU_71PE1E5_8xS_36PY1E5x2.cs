/*
 * Builds a lookup table with the same shape and edge values as the sibling PU table, set through
 * the Comment and Data members of TableBase in the constructor. Only the fifteen inner cells of
 * each slice differ, so code indexing either table can use the same positions.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_71PE1E5_8xS_36PY1E5x2 : TableBase
    {
        public CoolingPowerConsumptionU_71PE1E5_8xS_36PY1E5x2() 
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // The row and column leading values match the sibling table. Each slice repeats the
            // same inner numbers. For example, the row starting with 19 holds 2.33 under the 25
            // column here, against 2.38 in the PU table.
            float?[,,] d = new float?[,,]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f },
                    { 19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f },
                    { 22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f },
                    { 19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f },
                    { 22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f },
                    { 19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f },
                    { 22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f },
                    { 19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f },
                    { 22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.25f, 2.41f, 2.59f, 2.57f, 2.2f },
                    { 19f, 2.33f, 2.49f, 2.65f, 2.6f, 2.23f },
                    { 22f, 2.44f, 2.58f, 2.73f, 2.62f, 2.25f }
                }
            };

            this.Data = d;
        }
    }
}
