/*
 * Rebuilds a root menu item's drop-down on each opening of its owning context menu, listing the
 * system parts returned by a provider delegate. Unlike the indoor-unit menus, each child runs its
 * part's own CreateProjectConnectorCommand and always hands it the single connector given to the
 * constructor. Owner tracking, rebuild order and disposal follow the same pattern: OwnerChanged
 * moves the Opening subscription, and Opening discards the previous drop-down and presenters
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Presenters
{
    public sealed class SystemPartsMenuItemPresenter : IDisposable
    {
        private ContextMenuStrip _owner;

        private bool _isDisposed;

        /// <summary>
        /// Passed unchanged as the parameter of every part's command; one instance serves all
        /// children.
        /// </summary>
        private readonly CommunicationConnectorViewModel _connector;

        private readonly Func<IEnumerable<SystemViewModel.SystemPart>> _systemPartsProvider;

        private readonly List<MenuItemPresenter> _presenters = new List<MenuItemPresenter>();

        private readonly ToolStripMenuItem _rootItem;

        public SystemPartsMenuItemPresenter( CommunicationConnectorViewModel connector, Func<IEnumerable<SystemViewModel.SystemPart>> systemPartsProvider,
                                                        ToolStripMenuItem rootItem, Image icon = null )
        {
            if (systemPartsProvider == null)
                throw new ArgumentNullException( "groupsProvider" );
            if (rootItem == null)
                throw new ArgumentNullException( "rootItem" );

            this._connector = connector;
            this._systemPartsProvider = systemPartsProvider;
            _rootItem = rootItem;

            MenuItem.Text = RootText;
            MenuItem.Image = icon;
            
            MenuItem.OwnerChanged += RootMenuItemOnOwnerChanged;
        }

        public string RootText{get;set;}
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
            // Returns early when the owner did not change, so Opening is never attached twice, and
            // otherwise leaves the previous strip before subscribing to the new one.
            if (_owner == MenuItem.Owner)
                return;
            if (_owner != null)
                _owner.Opening -= ContextMenuStripOpening;
            _owner = MenuItem.Owner as ContextMenuStrip;
            if (_owner != null)
                _owner.Opening += ContextMenuStripOpening;
        }

        private void ContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            // Discards the drop-down created by the previous opening before the old presenters are
            // disposed.
            MenuItem.DropDown.Dispose();

            foreach (var presenter in _presenters)
                presenter.Dispose();
            _presenters.Clear();

            var systemParts = _systemPartsProvider();
            // A null result hides the root item and skips the rebuild.
            if (systemParts == null)
            {
                MenuItem.Visible = false;
                return;
            }

            // Any only checks for a first part; the parts themselves are read by the sort in the
            // loop.
            var hasItems = systemParts.Any();
            MenuItem.Text = RootText;
            MenuItem.Visible = hasItems;
            if (hasItems)
            {
                var menuStrip = new EnhancedContextMenuStrip();

                // Parts are sorted by their system's Id and then by name, so parts of system 1
                // come before those of system 2 and, within one system, follow name order.
                foreach (var systemPart in systemParts.OrderBy( sp => sp.SystemViewModel.Id ).ThenBy( sp => sp.Name ))
                {
                    var menuItem = new ToolStripMenuItem( systemPart.Name );
                    // The child uses the command of its own part, while the parameter lambda
                    // always returns the shared connector.
                    var presenter = new MenuItemPresenter( systemPart.CreateProjectConnectorCommand,
                                                            () => this._connector,
                                                            menuItem, null, true ){Text = systemPart.Name};
                    _presenters.Add( presenter );
                    menuStrip.Items.Add( menuItem );
                    presenter.Update();
                }


                // Replaces the visibility set from hasItems: the root shows only when at least one
                // child is enabled after its Update call.
                MenuItem.Visible = _presenters.Any( presenter => presenter.IsEnabled );

                MenuItem.DropDown = menuStrip;
            }
        }

        private void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;

            if (disposing)
            {
                MenuItem.OwnerChanged -= RootMenuItemOnOwnerChanged;
                if (_owner != null)
                    _owner.Opening -= ContextMenuStripOpening;
                foreach (var presenter in _presenters)
                    presenter.Dispose();
                _isDisposed = true;
            }
        }
        
        ~SystemPartsMenuItemPresenter()
        {
            Dispose( false );
        }
    }
}
