using System;

namespace Vrf.Core
{
    /// <summary>
    /// Values are single bits, so in and out directions for both sides can be combined and tested
    /// with bitwise masks.
    /// </summary>
    [Flags]
    public enum CommunicationDirection
    {
        /// <summary>
        /// Zero is the empty set; a HasFlag check against it is always true.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Внутреннее направление функций. Комбинация двух следующих полей.
        /// </summary>
        IndoorIn = 1,

        IndoorOut = 2,
        IndoorInOut = IndoorIn | IndoorOut,

        /// <summary>
        /// Внешнее направление функций. Комбинация двух следующих полей.
        /// </summary>
        OutdoorIn = 4,

        OutdoorOut = 8,
        OutdoorInOut = OutdoorIn | OutdoorOut,

        /// <summary>
        /// Полная поддержка связи. Комбинация внутреннего направления и внешнего.
        /// </summary>
        All = IndoorInOut | OutdoorInOut,

        /// <summary>
        /// The end of a link that leads to another item's side: an outdoor-side link reaches the
        /// indoor side where the indoor pushes come in, any other link where the outdoor pushes go
        /// out (which is also the free end of a closed run).
        /// </summary>
        IndoorToIndoorOrClosedEnd = IndoorIn,
        OutdoorToIndoorOrClosedEnd = OutdoorOut,

        /// <summary>
        /// The end that leads outward: an indoor-side link where the outdoor pushes come in, the
        /// main link and outdoor-side links where the indoor pushes go out.
        /// </summary>
        IndoorToOutdoor = OutdoorIn,
        MainToBranch = IndoorOut
    }
}
