/*
 * Turns the heating outdoor wet bulb into a frost capacity percentage, where 100 means no
 * reduction. getCorrectionFactor matches the system type string and sends the listed types to a
 * private table lookup. The lookup answers whole degrees directly and handles fractional degrees
 * by calling itself for the two neighbouring whole degrees and interpolating.
 */
using System;

namespace LanriDor
{
    public class TCorrectionByFrosting
    {
        /// <summary>
        /// Matching is exact and case-sensitive on the type string, so a differently cased or
        /// padded type gets the default 100.
        /// </summary>
        public float getCorrectionFactor(string systemType, TDesignConditions des)
        {
            // Unlisted types, including GHP, get no frost reduction.
            switch (systemType)
            {
                case "4":
                case "5_MF2":
                case "5_MF2_HighCOP":
                case "5":
                case "Mini":
                case "Mini_H":
                case "5N":
                case "6":
                case "6_1":
                case "6H":
                case "6H_1":
                    return getFrostingCorrection5N(des);

                default:
                    return 100;
            }
        }

        /// <summary>
        /// Exact float equality is dependable here because whole degrees are exactly representable;
        /// any other value in range reaches the interpolation branch at the end.
        /// </summary>
        private float getFrostingCorrection5N(TDesignConditions des)
        {
            // The starting 100 is returned for wet bulbs above 6 and for NaN, since no comparison
            // below matches them.
            float result = 100.0F;

            // Whole-degree table from -15 down to 97 at the cold end, with the deepest dip of 87
            // between -2 and 0, and 100 at 6 or warmer.
            if (des.heating.outdoorWetBulb <= -15.0F)
            {
                result = 97.0F;
            }
            else if (des.heating.outdoorWetBulb == -14.0F)
            {
                result = 97.0F;
            }
            else if (des.heating.outdoorWetBulb == - 13.0F)
            {
                result = 97.0F;
            }
            else if (des.heating.outdoorWetBulb == - 12.0F)
            {
                result = 97.0F;
            }
            else if (des.heating.outdoorWetBulb == -11.0F)
            {
                result = 97.0F;
            }
            else if (des.heating.outdoorWetBulb == -10.0F)
            {
                result = 97.0F;
            }
            else if (des.heating.outdoorWetBulb == -9.0F)
            {
                result = 96.0F;
            }
            else if (des.heating.outdoorWetBulb == -8.0F)
            {
                result = 96.0F;
            }
            else if (des.heating.outdoorWetBulb == -7.0F)
            {
                result = 95.0F;
            }
            else if (des.heating.outdoorWetBulb == -6.0F)
            {
                result = 94.0F;
            }
            else if (des.heating.outdoorWetBulb == -5.0F)
            {
                result = 91.0F;
            }
            else if (des.heating.outdoorWetBulb == -4.0F)
            {
                result = 89.0F;
            }
            else if (des.heating.outdoorWetBulb == -3.0F)
            {
                result = 88.0F;
            }
            else if (des.heating.outdoorWetBulb == -2.0F)
            {
                result = 87.0F;
            }
            else if (des.heating.outdoorWetBulb == -1.0F)
            {
                result = 87.0F;
            }
            else if (des.heating.outdoorWetBulb == 0.0F)
            {
                result = 87.0F;
            }
            else if (des.heating.outdoorWetBulb == 1.0F)
            {
                result = 88.0F;
            }
            else if (des.heating.outdoorWetBulb == 2.0F)
            {
                result = 89.0F;
            }
            else if (des.heating.outdoorWetBulb == 3.0F)
            {
                result = 91.0F;
            }
            else if (des.heating.outdoorWetBulb == 4.0F)
            {
                result = 92.0F;
            }
            else if (des.heating.outdoorWetBulb == 5.0F)
            {
                result = 95.0F;
            }
            else if (des.heating.outdoorWetBulb == 6.0F)
            {
                result = 100.0F;
            }
            else if (des.heating.outdoorWetBulb > -15.0F && des.heating.outdoorWetBulb < 6.0F)
            {
                // Fraction above the floor, in [0, 1) even for negatives; e.g. -2.3 floors to -3
                // and gives 0.7.
                float temp = des.heating.outdoorWetBulb - Convert.ToSingle(Math.Floor(des.heating.outdoorWetBulb));
                // A fresh conditions object carries only the floored wet bulb so the recursive
                // calls see whole degrees.
                var tempDes = new TDesignConditions();
                tempDes.heating.outdoorWetBulb = Convert.ToSingle(Math.Floor(des.heating.outdoorWetBulb));
                float resultFloor = getFrostingCorrection5N(tempDes);
                // The floor is at most 5 here, so floor plus one reaches at most 6, and both
                // recursive calls land on exact whole-degree branches only one level deep.
                tempDes.heating.outdoorWetBulb = tempDes.heating.outdoorWetBulb + 1.0F;
                float resultCeiling = getFrostingCorrection5N(tempDes);

                // Linear interpolation between neighbouring degrees: -2.3 gives (87 - 88) * 0.7 +
                // 88 = 87.3, and 5.5 gives (100 - 95) * 0.5 + 95 = 97.5; -14.5 floors to -15,
                // which takes the cold-end branch, so it stays at 97.
                result = (resultCeiling - resultFloor) * temp + resultFloor;
            }

            return result;
        }
    }
}
