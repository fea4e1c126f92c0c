/*
 * Builds one fixed lookup table: the constructor sets the Comment and Data members inherited from
 * TableBase, so the table is complete once an instance exists. Data is a 5×4×6 array of nullable
 * floats in which every cell holds a value. How it is read or interpolated lives outside this
 * class.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_71PE1E5_8xS_36PU1E5x2 : TableBase
    {
        public CoolingPowerConsumptionU_71PE1E5_8xS_36PU1E5x2() 
        {
            this.Comment = "FROM FILE SM830211-05_captables.pdf";

            // In each of the five slices, the first row starts with a value that differs per slice
            // (23, 25, 27, 29, 32) and then 25, 30, 35, 40, 46. The next three rows start with 16,
            // 19 and 22. Apart from that first value, all five slices hold the same numbers.
            float?[,,] d = new float?[,,]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.3f, 2.46f, 2.64f, 2.62f, 2.24f },
                    { 19f, 2.38f, 2.54f, 2.7f, 2.65f, 2.27f },
                    { 22f, 2.48f, 2.63f, 2.78f, 2.67f, 2.3f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.3f, 2.46f, 2.64f, 2.62f, 2.24f },
                    { 19f, 2.38f, 2.54f, 2.7f, 2.65f, 2.27f },
                    { 22f, 2.48f, 2.63f, 2.78f, 2.67f, 2.3f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.3f, 2.46f, 2.64f, 2.62f, 2.24f },
                    { 19f, 2.38f, 2.54f, 2.7f, 2.65f, 2.27f },
                    { 22f, 2.48f, 2.63f, 2.78f, 2.67f, 2.3f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.3f, 2.46f, 2.64f, 2.62f, 2.24f },
                    { 19f, 2.38f, 2.54f, 2.7f, 2.65f, 2.27f },
                    { 22f, 2.48f, 2.63f, 2.78f, 2.67f, 2.3f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 2.3f, 2.46f, 2.64f, 2.62f, 2.24f },
                    { 19f, 2.38f, 2.54f, 2.7f, 2.65f, 2.27f },
                    { 22f, 2.48f, 2.63f, 2.78f, 2.67f, 2.3f }
                }
            };
            // Data takes the whole three-dimensional array, and every slice has the same 4×6
            // shape.
            this.Data = d;
        }
    }
}
