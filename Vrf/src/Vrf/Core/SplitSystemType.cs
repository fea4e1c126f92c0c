/*
 * Split system layouts from Single to DoubleTwin, with Undefined as zero.
 */
using Vrf.Core;

namespace Vrf.Core
{
    public enum SplitSystemType
    {
        Undefined,

        Single,

        Double,

        Triple,

        DoubleTwin
    }
}
