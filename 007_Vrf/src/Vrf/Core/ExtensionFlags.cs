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
        AnyExtension = ManualExtension | AutomaticExtension
    }
}
