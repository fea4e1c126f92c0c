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
        All = IndoorInOut | OutdoorInOut
    }
}
