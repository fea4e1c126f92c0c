/*
 * Fills a rotation submenu under a given root item each time the owning context menu opens, but
 * only when the view model from the supplied callback is a RotatableItemViewModel. The root's
 * OwnerChanged event keeps a single Opening subscription on the current ContextMenuStrip. On
 * Opening, the old dropdown and child presenters are disposed. Eight angle entries and one
 * translated entry are then built. Each is a MenuItemPresenter that runs the shared command with a
 * RotateParam holding the view model and an angle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Input;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor;

namespace Vrf.Presentation.Presenters
{
    public class RotateMenuItemPresenter : IDisposable
    {
        private ContextMenuStrip _owner;

        private bool _isDisposed;

        private readonly ICommand _itemsCommand;

        /// <summary>
        /// Presenters for the current dropdown entries, rebuilt on each Opening.
        /// </summary>
        private readonly List<MenuItemPresenter> _presenters = new List<MenuItemPresenter>();

        private readonly ToolStripMenuItem _rootItem;
        /// <summary>
        /// Queried on each Opening; its result decides whether the submenu is built at all.
        /// </summary>
        private readonly Func<object> _getViewModel;

        public RotateMenuItemPresenter(ICommand itemsCommand, Func<object> getViewModel, ToolStripMenuItem rootItem)
        {
            if (itemsCommand == null)
            {
                throw new ArgumentNullException("itemsCommand");
            }


            if (rootItem == null)
            {
                throw new ArgumentNullException("rootItem");
            }

            _itemsCommand = itemsCommand;
            _getViewModel = getViewModel;
            _rootItem = rootItem;

           RootItem.OwnerChanged += RootMenuItemOnOwnerChanged;
        }

        public ToolStripMenuItem RootItem
        {
            get { return _rootItem; }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void RootMenuItemOnOwnerChanged(object sender, EventArgs eventArgs)
        {
            if (_owner == RootItem.Owner)
            {
                return;
            }

            if (_owner != null)
            {
                _owner.Opening -= ContextMenuStripOpening;
            }

            _owner = RootItem.Owner as ContextMenuStrip;
            if (_owner != null)
            {
                _owner.Opening += ContextMenuStripOpening;
            }
        }

        private void ContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            RootItem.DropDown.Dispose();

            foreach (var item in _presenters)
            {
                item.Dispose();
            }
            _presenters.Clear();

            // Any other type, or null, hides and disables the root instead of building entries.
            RotatableItemViewModel value = _getViewModel() as RotatableItemViewModel;
            
            if (value != null)
            {
                var menuItems = new EnhancedContextMenuStrip();
                {
                    RootItem.Enabled = RootItem.Visible = true;
                    // Steps of 45 from 0 while below 360 give eight entries: 0°, 45°, 90° and so
                    // on up to 315°.
                    for (var i = 0; i < 360; i += 45)
                    {
                        var text = $"{i}°";
                        ToolStripMenuItem item = new ToolStripMenuItem(text) { Visible = true, Enabled = true }; 
                        // Copies the loop counter for each iteration; if the lambdas captured the
                        // shared counter i, every one would read 360 by the time a command runs.
                        var angle = i;
                        var presenter = new MenuItemPresenter(
                            _itemsCommand,
                            () => new RotateParam(value, angle),
                            item){Text = text};
                        _presenters.Add(presenter);
                        menuItems.Items.Add(item);
                        presenter.Update();
                    }
                    // An extra entry after the angles, whose text comes from translateString with
                    // a fixed id and whose parameter carries -1 as the angle.
                    var autoangle = new ToolStripMenuItem(TSApplication.Instance.translateString(1769));
                    var _presenter = new MenuItemPresenter(
                        _itemsCommand,
                        () => new RotateParam(value, -1),
                        autoangle) { Text = TSApplication.Instance.translateString(1769) };
                    _presenters.Add(_presenter);
                    menuItems.Items.Add(autoangle);
                    _presenter.Update();
                }
                // The new strip becomes the dropdown, replacing the one disposed at the start of
                // this handler.
                RootItem.DropDown = menuItems;
            }
            else
            {
                RootItem.Enabled = RootItem.Visible = false;
            }

        }

        /// <summary>
        /// Only disposing true unsubscribes and disposes the child presenters; the finalizer path
        /// leaves the flag unset and does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            if (disposing)
            {
                RootItem.OwnerChanged -= RootMenuItemOnOwnerChanged;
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

        ~RotateMenuItemPresenter()
        {
            Dispose(false);
        }
    }
}
