/*
 * Fixed design conditions for cooling and heating: dry-bulb and wet-bulb temperatures and relative
 * humidity. As const fields, their values are compiled into the code that reads them.
 */
namespace Vrf.Core 
{
    public class DefaultValues
    {
        //COOLING
        public const float CoolingIndoorDryBulb = 27;
        public const float CoolingIndoorWetBulb = 19;
        public const float CoolingIndoorRh = (float)46.3;
        public const float CoolingOutdoorDryBulb = 35;

        //HEATING
        public const float HeatingIndoorDryBulb = 20;
        public const float HeatingOutdoorDryBulb = 7;
        public const float HeatingOutdoorWetBulb = 6;
        public const float HeatingOutdoorRh = 87;
    }
}
