/*
 * Binds an ICommand to a DevExpress bar button. A click runs the base executor's Execute, the
 * can-execute-changed override copies IsEnabled onto the item, and Dispose detaches the click
 * handler.
 */
using System;
using System.Windows.Input;
using DevExpress.XtraBars;
using Vrf.Actions.Input;
using Vrf.Presentation.Presenters;

namespace LanriDor.Presenters
{
    internal sealed class BarButtonItemPresenter : UiCommandExecutor
    {
        private readonly BarButtonItem _buttonItem;

        public BarButtonItemPresenter(ICommand command, Func<object> commandParameterProvider, BarButtonItem buttonItem)
            : base(command, commandParameterProvider)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (buttonItem == null)
            {
                throw new ArgumentNullException("buttonItem");
            }

            _buttonItem = buttonItem;
            _buttonItem.ItemClick += ButtonItemOnItemClick;
            // The hint repeats the caption, and the shortcut comes from the command itself, so
            // both are fixed when the presenter is built.
            _buttonItem.Hint = buttonItem.Caption;
            _buttonItem.ItemShortcut = new BarShortcut(command.GetShortcutKeys());
        }

        protected override void Dispose(bool disposing)
        {
            // The guard stops a second Dispose from reaching the unsubscribe and the base dispose
            // again.
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                _buttonItem.ItemClick -= ButtonItemOnItemClick;
            }

            base.Dispose(disposing);
        }

        protected override void CommandOnCanExecuteChanged(object sender, EventArgs eventArgs)
        {
            // Copies the base executor's IsEnabled onto the bar item each time this hook fires.
            _buttonItem.Enabled = IsEnabled;
        }

        private void ButtonItemOnItemClick(object sender, ItemClickEventArgs itemClickEventArgs)
        {
            Execute();
        }
    }
}
