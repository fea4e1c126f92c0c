/*
 * Binds a WinForms menu item to an ICommand through the UiCommandExecutor base. A click executes
 * the command. The item's text, enabled state and, optionally, its visibility are copied from the
 * executor whenever the item paints. When the item sits in a ContextMenuStrip, they are also
 * copied each time that menu opens.
 */
namespace Vrf.Presentation.Presenters
{
	#region Using Directives

	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Input;

	using Vrf.Actions.Input;


	#endregion

	public sealed class MenuItemPresenter : UiCommandExecutor
	{
		private readonly ToolStripMenuItem _menuStrip;
		/// <summary>
		/// The context menu whose Opening event this presenter is subscribed to, or null when the
		/// item's owner is not a ContextMenuStrip.
		/// </summary>
		private ContextMenuStrip _owner;
		private readonly bool _hideWhenDisabled;

		public MenuItemPresenter(ICommand command, Func<object> commandParameterProvider
			, ToolStripMenuItem menuStrip, Image icon = null, bool hideWhenDisabled = false)
			: base(command, commandParameterProvider)
		{
			if (command == null)
			{
				throw new ArgumentNullException("command");
			}
			if (menuStrip == null)
			{
				throw new ArgumentNullException("menuStrip");
			}

			_menuStrip = menuStrip;
			_hideWhenDisabled = hideWhenDisabled;

			MenuStrip.Image = icon;
			MenuStrip.Text = Text;

			MenuStrip.OwnerChanged += MenuStripOnOwnerChanged;
			MenuStrip.Click += MenuStripOnClick;
			MenuStrip.Paint += MenuStripOnPaint;

			MenuStrip.ShortcutKeyDisplayString = command.GetShortcut();
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				MenuStrip.Text = Text;
			}
		}

		internal void Update()
		{
			MenuStrip.Text = Text;
			MenuStrip.Enabled = IsEnabled;

			// With hideWhenDisabled set, a disabled command removes the item from the menu instead
			// of only greying it out.
			if (_hideWhenDisabled)
			{
				MenuStrip.Visible = IsEnabled;
			}
		}

		private void MenuStripOnOwnerChanged(object sender, EventArgs eventArgs)
		{
			// Returns early when the owner has not changed, so Opening is never subscribed twice
			// on the same menu.
			if (_owner == MenuStrip.Owner) { return; }

			if (_owner != null)
			{
				_owner.Opening -= MenuStripOnOpening;
			}

			// Unsubscribing the old owner first means only the current context menu refreshes this
			// item.
			_owner = MenuStrip.Owner as ContextMenuStrip;

			if (_owner != null)
			{
				_owner.Opening += MenuStripOnOpening;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (IsDisposed) { return; }

			// Unsubscribes from whatever context menu currently owns the item. The IsDisposed
			// check makes repeated Dispose calls do nothing.
			if (disposing)
			{
				var contextMenuStrip = MenuStrip.Owner as ContextMenuStrip;

				if (contextMenuStrip != null)
				{
					contextMenuStrip.Opening -= MenuStripOnOpening;
				}
				MenuStrip.Click -= MenuStripOnClick;
			}

			base.Dispose(disposing);
		}

	    private ToolStripMenuItem MenuStrip
	    {
            get { return _menuStrip; }
	    }

		private void MenuStripOnOpening(object sender, EventArgs eventArgs)
		{
			Update();
		}

		private void MenuStripOnClick(object sender, EventArgs eventArgs)
		{
			Execute();
		}

		/// <summary>
		/// Refreshing on paint keeps the item current even when no context menu Opening event
		/// fires.
		/// </summary>
		private void MenuStripOnPaint(object sender, PaintEventArgs e)
		{
			Update();
		}
	}
}
