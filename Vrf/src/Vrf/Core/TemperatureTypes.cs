/*
 * Temperature kinds by mode, side and measure. Cooling has only an indoor Wb kind, and heating
 * only an outdoor Wb kind.
 */
namespace Vrf.Core
{
    /// <summary>
    /// Типизация температур.
    /// </summary>
    public enum TemperatureTypes
    {
        Undefined,
        CoolingIndoorDb,
        CoolingOutdoorDb,
        CoolingIndoorWb,
        HeatingIndoorDb,
        HeatingOutdoorDb,
        HeatingOutdoorWb,
    }
}
