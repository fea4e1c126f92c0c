/*
 * Serializable short-based connector kinds, with Pipe as the zero default.
 */
using System;

namespace Vrf.Core
{
    [Serializable]
    public enum ConnectorType : short
    {
        Pipe,
        ControlWire,
        GroupWire
    }
}
