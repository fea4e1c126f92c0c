/*
 * Tests that a MenuItemPresenter ties a ToolStripMenuItem to a DelegateCommand. A click runs the
 * command with whatever the parameter getter returns at that moment, and only while the command
 * allows it. With the presenter's last argument true, the item's Enabled and Available state
 * follows the command as the menu opens.
 */
using System.Windows.Forms;
using Vrf.Actions.Input;
using Vrf.Presentation.Presenters;
using Xunit;

namespace Tests.VrfPresentation
{
    public class MenuPresenterTests
    {
        [Fact]
        public void MenuItemRunsItsCommandWithTheCurrentParameterWhenAllowed()
        {
            object ran = null;
            bool allowed = false;
            // The can-execute lambda reads the local allowed on every call, so flipping it later
            // changes the answer without building a new command.
            var command = new DelegateCommand(p => ran = p, p => allowed);
            object parameter = "pipe 1";
            // The getter closes over parameter, so changing it to "pipe 2" before the second click
            // shows the value is read at click time, not when the presenter is built.
            var item = new ToolStripMenuItem();
            using (var menu = new ContextMenuStrip())
            using (new MenuItemPresenter(command, () => parameter, item, null, true) { Text = "Split" })
            {
                menu.Items.Add(item);

                item.PerformClick();
                // With allowed still false, the click leaves ran null: the command did not run.
                Assert.Null(ran);

                allowed = true;
                parameter = "pipe 2";
                item.PerformClick();
                Assert.Equal("pipe 2", ran);
                // The Text given in the presenter's initializer has reached the item.
                Assert.Equal("Split", item.Text);
            }
        }

        [Fact]
        public void HiddenWhenDisabledItemFollowsTheCommandAsTheMenuOpens()
        {
            bool allowed = false;
            var command = new DelegateCommand(p => { }, p => allowed);
            var item = new ToolStripMenuItem();
            using (var menu = new ContextMenuStrip())
            using (var presenter = new MenuItemPresenter(command, () => null, item, null, true))
            {
                menu.Items.Add(item);
                // Opening and closing the menu while the command refuses leaves the item neither
                // shown nor enabled.
                menu.Show();
                menu.Close();
                Assert.False(item.Available);
                Assert.False(item.Enabled);

                allowed = true;
                // The presenter's IsEnabled follows the raised change at once; the item's own
                // state is checked only after the menu opens again.
                command.RaiseCanExecuteChanged();
                Assert.True(presenter.IsEnabled);
                menu.Show();
                Assert.True(item.Enabled);
                Assert.True(item.Available);
                menu.Close();
            }
        }
    }
}
