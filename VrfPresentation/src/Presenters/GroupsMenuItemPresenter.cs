/*
 * Builds a submenu of group entries under a given root menu item, and rebuilds it each time the
 * context menu that owns the root opens. The root item's OwnerChanged event keeps an Opening
 * subscription on whichever ContextMenuStrip currently holds the root. On Opening, the previous
 * dropdown and child presenters are disposed and the groups provider is queried. One child item
 * and MenuItemPresenter are then created per group, each bound to the shared command with its
 * group as the parameter. RootText and BaseItemText are read at open time, so they can be set
 * after construction.
 */
namespace Vrf.Presentation.Presenters
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Input;

    using Vrf.Presentation.ViewModels;

    public sealed class GroupsMenuItemPresenter : IDisposable
    {
        /// <summary>
        /// Context menu currently subscribed to; null when the root has no owner or its owner is
        /// not a ContextMenuStrip.
        /// </summary>
        private ContextMenuStrip _owner;

        private bool _isDisposed;

        private readonly ICommand _itemsCommand;

        private readonly Func<IEnumerable<WireGroup>> _groupsProvider;

        /// <summary>
        /// Child presenters from the latest opening; they are disposed and replaced on every
        /// Opening and disposed again on Dispose.
        /// </summary>
        private readonly List<MenuItemPresenter> _presenters
            = new List<MenuItemPresenter>();

        private readonly ToolStripMenuItem _rootItem;

        public GroupsMenuItemPresenter(ICommand itemsCommand, Func<IEnumerable<WireGroup>> groupsProvider, ToolStripMenuItem rootItem,Image icon=null)
        {
            if (itemsCommand == null)
            {
                throw new ArgumentNullException("itemsCommand");
            }

            if (groupsProvider == null)
            {
                throw new ArgumentNullException("groupsProvider");
            }

            if (rootItem == null)
            {
                throw new ArgumentNullException("rootItem");
            }

            _itemsCommand = itemsCommand;
            _groupsProvider = groupsProvider;
            _rootItem = rootItem;

            MenuItem.Text = RootText;
            MenuItem.Image = icon;
            MenuItem.OwnerChanged += RootMenuItemOnOwnerChanged;
        }

        public string RootText { get; set; }

        public string BaseItemText { get; set; }

        public ToolStripMenuItem MenuItem
        {
            get { return _rootItem; }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void RootMenuItemOnOwnerChanged(object sender, EventArgs eventArgs)
        {
            // When the owner is unchanged, returning here keeps the Opening handler from being
            // attached a second time.
            if (_owner == MenuItem.Owner)
            {
                return;
            }

            if (_owner != null)
            {
                _owner.Opening -= ContextMenuStripOpening;
            }

            _owner = MenuItem.Owner as ContextMenuStrip;
            if (_owner != null)
            {
                _owner.Opening += ContextMenuStripOpening;
            }
        }

        private void ContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            MenuItem.DropDown.Dispose();

            foreach (var presenter in _presenters)
            {
                presenter.Dispose();
            }
            _presenters.Clear();

            IEnumerable<WireGroup> provided = _groupsProvider();
            if (provided == null)
            {
                MenuItem.Visible = false;
                return;
            }

            // Copying into a list means the provider's sequence is enumerated once, even though it
            // is then tested with Any and also iterated.
            var groups = new List<WireGroup>(provided);

            var any = groups.Any();
            MenuItem.Text = RootText;
            MenuItem.Visible = any;
            if (any)
            {
                var items = new EnhancedContextMenuStrip();

                foreach (var group in groups)
                {
                    // Item text is BaseItemText followed by the group id; for example, "Group "
                    // and 3 give "Group 3", and a null BaseItemText concatenates as empty.
                    var item = new ToolStripMenuItem(BaseItemText+group.Id);

                    var presenter = new MenuItemPresenter(
                        _itemsCommand,
                        () => group,
                        item) {Text = BaseItemText+group.Id};

                    _presenters.Add(presenter);
                    items.Items.Add(item);

                    presenter.Update();
                }

                // Overrides the earlier any-groups visibility: the root shows only if at least one
                // child presenter reports IsEnabled after its Update call.
                MenuItem.Visible = _presenters.Any(presenter => presenter.IsEnabled);
                MenuItem.DropDown = items;
            }
        }

        ~GroupsMenuItemPresenter()
        {
            Dispose(false);
        }

        /// <summary>
        /// With disposing false, as called from the finalizer, nothing is released and the disposed
        /// flag stays unset.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            if (disposing)
            {
                MenuItem.OwnerChanged -= RootMenuItemOnOwnerChanged;
                if (_owner != null)
                {
                    _owner.Opening -= ContextMenuStripOpening;
                }
                foreach (var itemPresenter in _presenters)
                {
                    itemPresenter.Dispose();
                }
                _isDisposed = true;
            }
        }
    }
}
