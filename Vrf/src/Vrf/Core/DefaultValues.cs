namespace Vrf.Core 
{
    /// <summary>
    /// Default design conditions; dry-bulb and wet-bulb temperatures plus relative humidity for
    /// cooling and heating.
    /// </summary>
    public class DefaultValues
    {
        //COOLING
        public const float CoolingIndoorDryBulb = (float)27;
        public const float CoolingIndoorWetBulb = (float)19;
        public const float CoolingIndoorRh = (float)46.3;
        public const float CoolingOutdoorDryBulb = (float)35;

        //HEATING
        public const float HeatingIndoorDryBulb = (float)20;
        public const float HeatingOutdoorDryBulb = (float)7;
        public const float HeatingOutdoorWetBulb = (float)6;
        public const float HeatingOutdoorRh = (float)87;
    }
}
