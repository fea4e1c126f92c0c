/*
 * A command with an integer key, run against an action manager.
 */
using Vrf.Actions;

namespace Vrf.Design
{
    public interface IToolCommand
    {
        int Key { get; }
        
        void Execute(ActionManager actionManager);
    }
}
