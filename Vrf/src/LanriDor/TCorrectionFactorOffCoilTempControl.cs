/*
 * Scales nominal cooling capacity by how far the off-coil temperature falls below the indoor
 * dry-bulb design temperature.
 */
namespace LanriDor
{
    public class TCorrectionFactorOffCoilTempControl
    {
        public static float getOffCoilCooling(string systemType, float nominalCooling, TDesignConditions designConditions, float offCoilTemp, float airFlow)
        {
            float result = 0.0f;
            float reducedTA = designConditions.cooling.indoorDryBulb - offCoilTemp;

            // A difference of 15 returns nominalCooling unchanged and 30 returns 1.5 times it. A
            // zero or negative difference returns 0.
            if (reducedTA > 0)
                result = nominalCooling * (1 + (reducedTA - 15.0f) / 30.0f);

            return result;
        }
    }
}
