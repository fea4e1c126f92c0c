/*
 * Builds a two-level menu. Each time the owning context menu opens, the indoor units from a
 * provider are grouped by system, and every system becomes a submenu driven by a nested
 * IndoorsMenuItemPresenter. That nested presenter fills its own submenu with the system's units
 * later, when the strip created here raises Opening, and it uses the same command. Owner tracking,
 * teardown of the previous drop-down and nested presenters, and disposal mirror the single-level
 * presenters.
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
    public sealed class SystemsMenuItemPresenter : IDisposable
    {
        private ContextMenuStrip _owner;

        private bool _isDisposed;

        private readonly ICommand _itemsCommand;

        private readonly Func<IEnumerable<IIndoorViewModel>> _indoorsProvider;

        /// <summary>
        /// Nested presenters, one per system in the current drop-down; each owns its own child
        /// presenters, so disposing it also releases those.
        /// </summary>
        private readonly List<IndoorsMenuItemPresenter> _presenters = new List<IndoorsMenuItemPresenter>( );

        private readonly ToolStripMenuItem _rootItem;

        public SystemsMenuItemPresenter(ICommand itemsCommand, Func<IEnumerable<IIndoorViewModel>> indoorsProvider,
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

        public void Dispose( )
        {
            Dispose( true );
        }

        private void RootMenuItemOnOwnerChanged( object sender, EventArgs eventArgs )
        {
            if (_owner == MenuItem.Owner)
                return;
            if (_owner != null)
                _owner.Opening -= ContextMenuStripOpening;
            _owner = MenuItem.Owner as ContextMenuStrip;
            if (_owner != null)
                _owner.Opening += ContextMenuStripOpening;
        }

        private void ContextMenuStripOpening( object sender, CancelEventArgs e )
        {
            // Disposing the old nested presenters below also unhooks them from the strip discarded
            // here.
            MenuItem.DropDown.Dispose( );

            foreach (var presenter in _presenters)
                presenter.Dispose( );
            _presenters.Clear( );

            var indoors = _indoorsProvider( );
            if (indoors == null)
            {
                MenuItem.Visible = false;
                return;
            }

            // Snapshot of the provider's units; the submenu queries below read this list, not the
            // provider.
            var indoorsList = new List<IIndoorViewModel>( indoors );
            var hasItems = indoorsList.Any( );
            MenuItem.Text = RootText;
            MenuItem.Visible = hasItems;
            if (hasItems)
            {
                var menuStrip = new EnhancedContextMenuStrip( );

                // Distinct systems, ordered by Id: units on systems with Id 2, 1, 2 yield two
                // submenus, system 1 first, then system 2 holding two units.
                foreach (var system in indoorsList.GroupBy( i => i.System ).Select( g => g.Key ).OrderBy( s => s.Id ))
                {
                    // Deferred query over the snapshot that matches units to this system by
                    // reference; it is evaluated only when the nested presenter calls its
                    // provider.
                    var systemIndoors = indoorsList.Where( i => ReferenceEquals( i.System, system ) );

                    var menuItem = new ToolStripMenuItem( )
                    {
                        MergeIndex = 9
                    };
                    // The nested presenter is created before its item joins menuStrip, so its
                    // OwnerChanged handler sees that add and subscribes to the strip's Opening if
                    // the strip is a ContextMenuStrip. RootText, set through the initializer,
                    // reaches the item's text when that Opening runs.
                    var presenter = new IndoorsMenuItemPresenter(_itemsCommand,
                                                            () => systemIndoors,
                                                            menuItem )
                                        {RootText = system.SystemName};
                    _presenters.Add( presenter );
                    menuStrip.Items.Add( menuItem );
                }

                MenuItem.Visible = _presenters.Count( ) > 0;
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
        
        ~SystemsMenuItemPresenter()
        {
            Dispose( false );
        }
    }
}
