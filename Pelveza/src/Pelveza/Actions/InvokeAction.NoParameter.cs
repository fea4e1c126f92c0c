/*
 * Action built from two delegates: Do calls the first and Undo the second. A null delegate makes
 * that step a no-op, and the done or undone state is still tracked by ActionBase.
 */
using System;

namespace Vrf.Actions
{
    public sealed class InvokeAction : ActionBase
    {
        private readonly Action _doMethod;
        private readonly Action _undoMethod;

        public InvokeAction (Action doMethod, Action undoMethod)
        {
            _doMethod = doMethod;
            _undoMethod = undoMethod;
        }

        protected override void DoCore ()
        {
            if (_doMethod != null)
            {
                _doMethod();
            }
        }

        protected override void UndoCore ()
        {
            if (_undoMethod != null)
            {
                _undoMethod();
            }
        }
    }
}
