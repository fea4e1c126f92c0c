using System;

namespace LanriDor
{
	/// <summary>
	/// Psychrometric helpers. Temperatures are in °C, with a fixed barometric pressure of 101.3
	/// kPa.
	/// </summary>
	class TRHCalcs
	{
        // Calculates Relative Humidity from Dry and Wet bulb temps
		static public float RH(float dry, float wet)
		{
            double pbar = 101.3f;
            double azero = 0.00066f * (1 + 0.00115f * wet);
            double top = (Math.Exp((16.78f * wet - 116.9f) / (wet + 237.3f)) - azero * pbar * (dry - wet));
            double bottom = (Math.Exp((16.78f * dry - 116.9f) / (dry + 237.3f)));

            // The result is actual vapour pressure over saturation pressure at the dry-bulb
            // temperature, as a percentage. Dry equal to wet gives 100.
            return Convert.ToSingle(100 * (top / bottom));
        }

        // For a given RH and dry, calculates the Wet Bulb
        // Looks between -100 and 100, iterates in 0.1 increments
        // and finds the number for which the desired RH is closest.
        static public float WB(float targetRH, float dry)
        {
            float guess = -999;
            float diff = 0;

            for (float i = -100; i < 100; i += 0.1F)
            {
                float result = RH(dry, i);

                if (guess == -999)
                {
                    guess = i;
                    diff = (result - targetRH);

                    if (diff < 0)
                    {
                        diff *= -1;
                    }
                }
                else
                {
                    double newDiff = (result - targetRH);

                    if (newDiff < 0)
                    {
                        newDiff *= -1;
                    }

                    if (newDiff < diff)
                    {
                        guess = i;
                        diff = (result - targetRH);

                        if (diff < 0)
                        {
                            diff *= -1;
                        }
                    }
                }
            }

            return guess;
        }
	}
}
