namespace Vrf.Core
{
    public enum DirectionState
    {
        /// <summary>
        /// Undefined and Erroneous both make the wire branch type Undefined.
        /// </summary>
        Undefined,
        Erroneous,
        OutdoorSide,
        IndoorSide,
        Main
    }
}
