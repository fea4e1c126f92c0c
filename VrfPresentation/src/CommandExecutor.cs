using System;
using System.Windows.Input;

namespace Vrf.Actions.Input
{
    /// <summary>
    /// Runs a command from a piece of UI (a menu item, a button) with the parameter the UI gives
    /// at that moment, and follows whether the command can run.
    /// </summary>
    public abstract class CommandExecutor : ObservableObject, IDisposable
    {
        private readonly ICommand _command;
        private readonly Func<object> _commandParameterProvider;
        private bool _isDisposed;

        protected CommandExecutor(ICommand command, Func<object> commandParameterProvider)
        {
            _command = command;
            _commandParameterProvider = commandParameterProvider;

            if (_command != null)
            {
                _command.CanExecuteChanged += CommandOnCanExecuteChanged;
            }
        }

        public ICommand Command
        {
            get { return _command; }
        }

        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        /// <summary>
        /// Whether the command can run with the current parameter.
        /// </summary>
        public bool IsEnabled
        {
            get { return _command != null && _command.CanExecute(CommandParameter); }
        }

        protected object CommandParameter
        {
            get { return _commandParameterProvider != null ? _commandParameterProvider() : null; }
        }

        /// <summary>
        /// Raised after the command has run.
        /// </summary>
        public event EventHandler Executed;

        /// <summary>
        /// Runs the command when it can run, then raises Executed; otherwise does nothing.
        /// </summary>
        public void Execute()
        {
            var parameter = CommandParameter;
            if (_command != null && _command.CanExecute(parameter))
            {
                _command.Execute(parameter);
                Executed?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;

            if (disposing && _command != null)
            {
                _command.CanExecuteChanged -= CommandOnCanExecuteChanged;
            }

            _isDisposed = true;
        }

        protected virtual void CommandOnCanExecuteChanged(object sender, EventArgs eventArgs)
        {
            NotifyPropertyChanged("IsEnabled");
        }
    }
}
