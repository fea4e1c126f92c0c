/*
 * Fills a root menu item with one child per indoor view model from a provider delegate, each time
 * its owning context menu opens, and wires every child to the same command through a
 * MenuItemPresenter. The constructor only hooks OwnerChanged. That handler moves an Opening
 * subscription onto whichever ContextMenuStrip currently owns the root item. Opening then throws
 * away the previous drop-down and child presenters before rebuilding both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;

using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Presenters
{
    public sealed class IndoorsMenuItemPresenter : IDisposable
    {
        /// <summary>
        /// Context menu whose Opening event is currently subscribed; null when the root item has no
        /// owner or its owner is not a ContextMenuStrip.
        /// </summary>
        private ContextMenuStrip _owner;

        private bool _isDisposed;

        private readonly ICommand _itemsCommand;

        private readonly Func<IEnumerable<IIndoorViewModel>> _indoorsProvider;

        private readonly List<MenuItemPresenter> _presenters = new List<MenuItemPresenter>();

        private readonly ToolStripMenuItem _rootItem;

        public IndoorsMenuItemPresenter(ICommand itemsCommand, Func<IEnumerable<IIndoorViewModel>> indoorsProvider,
                                                        ToolStripMenuItem rootItem, Image icon = null )
        {
            if (itemsCommand == null)
                throw new ArgumentNullException( "itemsCommand" );
            if (indoorsProvider == null)
                throw new ArgumentNullException( "groupsProvider" );
            if (rootItem == null)
                throw new ArgumentNullException( "rootItem" );

            _itemsCommand = itemsCommand;
            _indoorsProvider = indoorsProvider;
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
            // The early return keeps Opening from being attached twice to one strip; otherwise the
            // old strip is left before the new one is joined, so a strip the item has left no
            // longer triggers rebuilds.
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
            // Drops the drop-down built by the previous opening before a fresh strip is assigned
            // below.
            MenuItem.DropDown.Dispose();

            foreach (var presenter in _presenters)
                presenter.Dispose();
            _presenters.Clear();

            var indoors = _indoorsProvider();
            if (indoors == null)
            {
                MenuItem.Visible = false;
                return;
            }

            // Copying enumerates the provider's result once, so the emptiness check and the sort
            // below see the same items.
            var indoorsList = new List<IIndoorViewModel>( indoors );
            var hasItems = indoorsList.Any( );
            MenuItem.Text = RootText;
            MenuItem.Visible = hasItems;
            if (hasItems)
            {
                var menuStrip = new EnhancedContextMenuStrip();

                // Children are ordered by system Id, then by unit name: units (Id 2, "B"), (Id 1,
                // "Z"), (Id 1, "A") come out as A, Z, B. Each lambda captures its own loop
                // variable, so each presenter is bound to its own view model.
                foreach (var indoorViewModel in indoorsList.OrderBy( i => i.System.Id ).ThenBy( i => i.Model.UnitName ))
                {
                    var menuItem = new ToolStripMenuItem(indoorViewModel.Model.UnitName);
                    var presenter = new MenuItemPresenter( _itemsCommand, () => indoorViewModel,
                                                            menuItem, null, true ){Text = indoorViewModel.Model.UnitName};
                    _presenters.Add( presenter );
                    menuStrip.Items.Add( menuItem );
                    presenter.Update();
                }


                // Overrides the visibility set from hasItems: a root whose children are all
                // disabled after Update stays hidden.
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
        
        ~IndoorsMenuItemPresenter()
        {
            Dispose( false );
        }
    }
}
