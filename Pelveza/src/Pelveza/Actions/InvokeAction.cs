/*
 * Works like the parameterless InvokeAction but passes one value, captured at construction, to
 * both delegates. Do and Undo therefore act on the same argument, and null delegates are skipped.
 */
using System;

namespace Vrf.Actions
{
    public sealed class InvokeAction<T> : ActionBase
    {
        private readonly Action<T> _doMethod;
        private readonly Action<T> _undoMethod;
        private readonly T _param;

        public InvokeAction (Action<T> doMethod, Action<T> undoMethod, T param)
        {
            _doMethod = doMethod;
            _undoMethod = undoMethod;
            _param = param;
        }

        protected override void DoCore ()
        {
            if (_doMethod != null)
            {
                _doMethod(_param);
            }
        }

        protected override void UndoCore ()
        {
            if (_undoMethod != null)
            {
                _undoMethod(_param);
            }
        }
    }
}
