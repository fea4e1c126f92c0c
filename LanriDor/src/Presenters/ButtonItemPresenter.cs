/*
 * Binds an ICommand to a WinForms Button. A click runs the base executor's Execute, the button's
 * Enabled follows IsEnabled in the can-execute-changed override, and Dispose detaches the click
 * handler.
 */
using System;
using System.Windows.Forms;
using System.Windows.Input;
using Vrf.Presentation.Presenters;

namespace LanriDor.Presenters
{
    internal sealed class ButtonItemPresenter : UiCommandExecutor
    {
        private readonly Button _button;

        public ButtonItemPresenter(ICommand command, Func<object> commandParameterProvider, Button button)
            : base(command, commandParameterProvider)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (button == null)
            {
                throw new ArgumentNullException("button");
            }

            _button = button;
            _button.Click += ButtonOnClick;
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated calls return here, so the handler is removed and the base disposed only
            // once.
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                // Detached only when disposing, matching the attach in the constructor.
                _button.Click -= ButtonOnClick;
            }

            base.Dispose(disposing);
        }

        protected override void CommandOnCanExecuteChanged(object sender, EventArgs eventArgs)
        {
            _button.Enabled = IsEnabled;
        }

        private void ButtonOnClick(object sender, EventArgs clickEventArgs)
        {
            Execute();
        }
    }
}
