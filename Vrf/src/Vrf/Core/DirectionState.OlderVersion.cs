/*
 * Direction classes a directed communication can be in, from undefined through main to erroneous.
 */
namespace Vrf.Core
{

    public enum DirectionState
    {
        Undefined,
        OutdoorSide,
        IndoorSide,
        Main,
        Erroneous
    }
}
