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
        Unknown = Main,

        /// <summary>
        /// A suction pipe of a VG unit; the DXF pipe text adds its fixed 6.35 mm entry.
        /// </summary>
        SuctionVG = Main + 1,

        /// <summary>
        /// States the principle coordinates calculation tests for: a pipe joined to a branch from
        /// neither side (walked both ways), a wire laid against its direction (joined at its indoor
        /// side point). The direction calculation here does not assign them.
        /// </summary>
        Connected,
        Opposite
    }
}
