/*
 * Computes split-system capacity percentages from design conditions, with no cap at 100. Heating
 * picks an outdoor wet bulb threshold from indoor dry bulb, then uses a formula in indoor dry bulb
 * alone above the threshold or a quadratic in outdoor wet bulb at or below it. Cooling picks an
 * outdoor dry bulb threshold from indoor wet bulb, then uses a line in indoor wet bulb alone below
 * the threshold and, at or above it, subtracts a linear and a quadratic penalty on the outdoor
 * excess. Both methods are static and keep no state.
 */
using System;

namespace LanriDor
{
    public class TSplitCorrectionFactors
    {
        public static float heatingByTemperature(TDesignConditions designConditions)
        {
            // The 100 default is always overwritten, since both branches below assign F15.
            float F15 = 100.0F;
            // The threshold table steps 0.5 per degree of indoor dry bulb from 9 at 17 down to 4
            // at 24; 999 only survives for NaN input.
            float heatingFrostThreshold = 999.0F;
            // At or below 16 degrees the threshold matches the 16 to 17 bracket, and each bracket
            // includes its upper bound.
            if (designConditions.heating.indoorDryBulb <= 16.0F)
            {
                heatingFrostThreshold = 9.0F;
            }
            else if (designConditions.heating.indoorDryBulb >= 24.0F)
            {
                heatingFrostThreshold = 4.0F;
            }
            else if (designConditions.heating.indoorDryBulb > 16.0F && designConditions.heating.indoorDryBulb <= 17.0F)
            {
                heatingFrostThreshold = 9.0F;
            }
            else if (designConditions.heating.indoorDryBulb > 17.0F && designConditions.heating.indoorDryBulb <= 18.0F)
            {
                heatingFrostThreshold = 8.5F;
            }
            else if (designConditions.heating.indoorDryBulb > 18.0F && designConditions.heating.indoorDryBulb <= 19.0F)
            {
                heatingFrostThreshold = 8.0F;
            }
            else if (designConditions.heating.indoorDryBulb > 19.0F && designConditions.heating.indoorDryBulb <= 20.0F)
            {
                heatingFrostThreshold = 7.5F;
            }
            else if (designConditions.heating.indoorDryBulb > 20.0F && designConditions.heating.indoorDryBulb <= 21.0F)
            {
                heatingFrostThreshold = 7.0F;
            }
            else if (designConditions.heating.indoorDryBulb > 21.0F && designConditions.heating.indoorDryBulb <= 22.0F)
            {
                heatingFrostThreshold = 6.5F;
            }
            else if (designConditions.heating.indoorDryBulb > 22.0F && designConditions.heating.indoorDryBulb <= 23.0F)
            {
                heatingFrostThreshold = 6.0F;
            }
            else if (designConditions.heating.indoorDryBulb > 23.0F && designConditions.heating.indoorDryBulb < 24.0F)
            {
                heatingFrostThreshold = 5.5F;
            }
            
            // Above the threshold the result depends only on indoor temperature, e.g. 20 degrees
            // gives 100; below it a quadratic in outdoor wet bulb applies.
            if (designConditions.heating.outdoorWetBulb > heatingFrostThreshold)
            {
                float indoorHeatingDryBulb = designConditions.heating.indoorDryBulb;
                // Linear in indoor dry bulb only, e.g. 16 gives 85 + 30 = 115 and 24 gives 85.
                F15 = (85.0F + ((24.0F - indoorHeatingDryBulb) * 3.75F));
            }
            else
            {
                float outdoorHeatingWetBulb = designConditions.heating.outdoorWetBulb;
                float indoorHeatingDryBulb = designConditions.heating.indoorDryBulb;
                // Rises with the square of outdoor wet bulb measured from -15, e.g. -5 outdoor and
                // 20 indoor give 0.085 * 100 + 54 + 2 = 64.5. At the 7.5 threshold for indoor 20
                // it gives about 99.0, close to the 100 just above it.
                double Output = ((0.0850000008940697 * (Math.Pow(((double)(outdoorHeatingWetBulb + 15.0F)), 2.0)) + 54.0) + ((24.0F - indoorHeatingDryBulb) / 2.0F));
                F15 = Convert.ToSingle(Output);
            }
            return F15;
        }

        public static float coolingByTemperature(TDesignConditions designConditions)
        {
            float result = 100;
            // The 30 default applies above 22 wet bulb, and 999 at or below 16 means the outdoor
            // branch is never taken.
            float coolingFrostThreshold = 30;
            // Brackets include their upper bound, so a wet bulb of 16.5 uses the 17 threshold, and
            // thresholds fall by 5/3 per degree from 38.33 at 17 to 30 at 22.
            if (designConditions.cooling.indoorWetBulb <= 16.0F)
            {
                coolingFrostThreshold = 999F;
            }
            else if (designConditions.cooling.indoorWetBulb <= 17.0F)
            {
                coolingFrostThreshold = 38.333332F;
            }
            else if (designConditions.cooling.indoorWetBulb <= 18.0F)
            {
                coolingFrostThreshold = 36.666668F;
            }
            else if (designConditions.cooling.indoorWetBulb <= 19.0F)
            {
                coolingFrostThreshold = 35.0F;
            }
            else if (designConditions.cooling.indoorWetBulb <= 20.0F)
            {
                coolingFrostThreshold = 33.333332F;
            }
            else if (designConditions.cooling.indoorWetBulb <= 21.0F)
            {
                coolingFrostThreshold = 31.666666F;
            }
            else if (designConditions.cooling.indoorWetBulb <= 22.0F)
            {
                coolingFrostThreshold = 30.0F;
            }

            // At or beyond the threshold, capacity drops linearly and quadratically with the
            // outdoor excess, and B19 grows as indoor wet bulb falls below 22.
            if (designConditions.cooling.outdoorDryBulb >= coolingFrostThreshold)
            {
                // For example, indoor wet bulb 19 gives 0.031 + 0.01 = 0.041; above 22 it drops
                // below 0.031.
                float B19 = 0.031F + 0.003333333F * (22.0F - designConditions.cooling.indoorWetBulb);
                float coolingIndoorWetBulb = designConditions.cooling.indoorWetBulb;
                float coolingOutdoorDryBulb = designConditions.cooling.outdoorDryBulb;
                // The constant 11.333 equals 34/3, so at the threshold this matches the lower
                // branch exactly; e.g. indoor 19 and outdoor 39 give 100 - 2 - 0.041 * 16, about
                // 97.34.
                double output = ((coolingIndoorWetBulb * 14.0F / 3.0F
                              + 11.3333333333333
                              - (coolingOutdoorDryBulb - coolingFrostThreshold) / 2.0F
                              - B19 * Math.Pow((coolingOutdoorDryBulb - coolingFrostThreshold), 2.0)));
                result = Convert.ToSingle(output);
            }
            else
            {
                // Below the threshold only indoor wet bulb matters, e.g. 19 gives about 100.
                result = designConditions.cooling.indoorWetBulb * 14.0F / 3.0F + 34.0F / 3.0F;
            }
            return result;
        }
    }
}
