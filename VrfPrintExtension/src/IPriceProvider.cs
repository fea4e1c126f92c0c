/*
 * Looks up prices by model name for regular units, pipe units and non-standard units.
 */
using Vrf.Core;
using LanriDor;

namespace VrfPrintExtension
{
    public interface IPriceProvider
    {
        float GetPriceForUnit(string unitName);
        double GetPriceForPipeUnit(string model);
        double GetPriceForNonStandartUnit(string ballValveModelName);
    }
}
