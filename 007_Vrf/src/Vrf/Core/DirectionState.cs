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
        Main,

        /// <summary>
        /// Names the wire code uses for the same states: a wire leaving a branch is Outgoing
        /// (IndoorSide), one entering it Incoming (OutdoorSide), one ending at an outdoor's indoor
        /// side point End, and a main wire Unknown.
        /// </summary>
        Outgoing = IndoorSide,
        Incoming = OutdoorSide,
        End = IndoorSide,
        Unknown = Main
    }
}
