namespace Vrf.Core.enums
{
    public enum IndoorOutdoorCombinationSides
    {
        /// <summary>
        /// Explicit numbers fix the stored values.
        /// </summary>
        Undefined = 0,
        ECOiToAHU = 1,
        ECOiToWHE = 2,
    }
}
