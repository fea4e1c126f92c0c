/*
 * Where an outdoor unit stands, with Roof as the zero default.
 */
namespace Vrf.Core
{
    public enum OutdoorLocation
    {
        Roof = 0,
        Ground
    }
}
