/*
 * Wraps an action and an optional check as an ICommand. CanExecuteChanged fires only when
 * RaiseCanExecuteChanged is called, so callers must call it whenever the check's answer may have
 * changed.
 */
using System;
using System.Windows.Input;

namespace Vrf.Actions.Input
{
    /// <summary>
    /// A command that runs the given delegates; without a check it can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public DelegateCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // With no check given, every parameter is accepted, null included.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            // Copying the handler first keeps the null check and the call on the same delegate,
            // even if a handler is removed in between.
            EventHandler handler = CanExecuteChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
