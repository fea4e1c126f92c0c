using System;

namespace Vrf.Core
{
    /// <summary>
    /// The flags combine; Installation is zero, so it means no extension bits are set.
    /// </summary>
    [Flags]
    public enum ExtensionFlags
    {
        Installation = 0,
        ManualExtension = 1,
        AutomaticExtension = 2,
        /// <summary>
        /// Equals 3; test it with a bitwise AND, because HasFlag(AnyExtension) needs both bits set.
        /// </summary>
        AnyExtension = ManualExtension | AutomaticExtension,
        /// <summary>
        /// An indoor of a pair whose other unit decides installation or extension; the unit's own
        /// choice is locked.
        /// </summary>
        ChildPair = 4,
        /// <summary>
        /// An outdoor whose installation or extension choice is locked.
        /// </summary>
        NoExtension = 8,
        None = Installation,
        Extension = ManualExtension
    }
}
