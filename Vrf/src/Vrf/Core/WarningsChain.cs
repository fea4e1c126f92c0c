
/*
 * Internal class in the core namespace that declares no members.
 */
namespace Vrf.Core
{
    class WarningsChain
    {
    }

}
