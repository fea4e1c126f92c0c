namespace Vrf.Actions.Input
{
    using System;
    using System.Linq;
    using System.Windows.Input;

    /// <summary>
    /// A command bound to a sequence of key combinations.
    /// </summary>
    public sealed class KeyboardShortcut
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KeyboardShortcut"/> class.
        /// </summary>
        /// <param name="command">The command to execute.</param>
        /// <param name="parameterProvider">Gives the command parameter at execution time; may be null.</param>
        /// <param name="shortcuts">The key combinations to press one after another.</param>
        public KeyboardShortcut(ICommand command, Func<object> parameterProvider, params Shortcut[] shortcuts)
        {
            _command = command;
            _parameterProvider = parameterProvider;
            _shortcuts = shortcuts;
        }

        /// <summary>
        /// Gets the command.
        /// </summary>
        public ICommand Command
        {
            get { return _command; }
        }

        /// <summary>
        /// Gets the key combinations of the sequence.
        /// </summary>
        public Shortcut[] Shortcuts
        {
            get { return _shortcuts; }
        }

        /// <summary>
        /// Gets a value indicating whether the command can execute now.
        /// </summary>
        public bool IsEnabled
        {
            get { return _command.CanExecute(GetParameter()); }
        }

        /// <summary>
        /// Executes the command with the provided parameter.
        /// </summary>
        public void Execute()
        {
            _command.Execute(GetParameter());
        }

        /// <summary>
        /// The key combinations separated by spaces, as <see cref="Shortcut.Parse"/> reads them.
        /// </summary>
        public override string ToString()
        {
            return string.Join(" ", _shortcuts.Select(shortcut => shortcut.Format()).ToArray());
        }

        private object GetParameter()
        {
            return _parameterProvider != null ? _parameterProvider() : null;
        }

        private readonly ICommand _command;
        private readonly Func<object> _parameterProvider;
        private readonly Shortcut[] _shortcuts;
    }
}
