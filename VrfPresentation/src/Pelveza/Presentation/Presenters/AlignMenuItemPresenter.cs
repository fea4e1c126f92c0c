/*
 * Builds an alignment submenu afresh each time the context menu that contains the root item opens.
 * The constructor watches the root item's owner, and whenever that owner is a ContextMenuStrip the
 * presenter hooks its Opening event. On each opening, the previous dropdown and child presenters
 * are disposed. If the selection qualifies, one child item per AlignType value is created and
 * bound to the shared command; otherwise the root item is hidden and disabled. Dispose detaches
 * both event handlers and disposes the child presenters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor;
using System.Windows.Forms;
using System.Windows.Input;
using Vrf.Presentation.Presenters;

namespace Vrf.Presentation.Presenters {
    public class AlignMenuItemPresenter {
        /// <summary>
        /// The context menu whose Opening event is currently subscribed; null while the root item
        /// is not inside a ContextMenuStrip.
        /// </summary>
        private ContextMenuStrip _owner;
        private bool _isDisposed;
        private readonly ICommand _itemsCommand;
        /// <summary>
        /// Child presenters for the current dropdown; they are rebuilt on every opening.
        /// </summary>
        private readonly List<MenuItemPresenter> _presenters = new List<MenuItemPresenter>();
        private readonly ToolStripMenuItem _rootItem;
        /// <summary>
        /// Not null-checked, and invoked on every opening.
        /// </summary>
        private readonly Func<Object> _getViewModel;

        public AlignMenuItemPresenter(ICommand itemsCommand, Func<Object> getViewModel, ToolStripMenuItem rootItem) {

            if (itemsCommand == null) throw new ArgumentNullException("itemsCommand");

            if (rootItem == null) throw new ArgumentNullException("rootItem");

            _itemsCommand = itemsCommand;
            _getViewModel = getViewModel;
            _rootItem = rootItem;
            // чтобы подписаться когда _rootItem станет частью контекстного меню
            _rootItem.OwnerChanged += RootMenuItemOnOwnerChanged;
        }

        ~AlignMenuItemPresenter() {
            Dispose(false);
        }

        public ToolStripMenuItem RootItem { get { return _rootItem; } }

        #region IDisposable Members

        public void Dispose() {
            Dispose(true);
        }

        #endregion

        /// <summary>
        /// The as cast leaves _owner null for any owner that is not a ContextMenuStrip, so no
        /// Opening subscription exists then.
        /// </summary>
        private void RootMenuItemOnOwnerChanged(Object sender, EventArgs eventArgs) {
            // ничего не изменилось
            if (ReferenceEquals(_owner, _rootItem.Owner))
                return;

            // значит до этого владелец был не null и подписка была создана, то отключаемся
            if (_owner != null)
                _owner.Opening -= ContextMenuStripOpening;

            // теперь владельца мы меняем на наш новый
            _owner = _rootItem.Owner as ContextMenuStrip;

            if (_owner != null)
                _owner.Opening += ContextMenuStripOpening;
        }

        private void ContextMenuStripOpening(Object sender, CancelEventArgs e) {

            // Releases the dropdown built on the previous opening before a new one is assigned.
            _rootItem.DropDown.Dispose();

            foreach(MenuItemPresenter presenter in _presenters)
                presenter.Dispose();

            _presenters.Clear();

            var viewModelContainer = _getViewModel() as IViewModelContainer;

            // The submenu is shown only when more than one UnitViewModel is selected and the item
            // with the latest SelectionDate is of a type derived from UnitViewModel, not
            // UnitViewModel itself; with a single selected unit, Count() is 1 and the root item is
            // hidden.
            if (viewModelContainer != null &&
               (viewModelContainer.SelectedItems.OfType<UnitViewModel>().Count() > 1) &&
               viewModelContainer.SelectedItems.OrderByDescending(u => u.SelectionDate).First().GetType().IsSubclassOf(typeof(UnitViewModel))) {
                var contextMenu = new EnhancedContextMenuStrip();
                _rootItem.Enabled = _rootItem.Visible = true;
                {

                    foreach (var alignType in Enum.GetValues(typeof (AlignType))) {

                        var toolStripMenuItem = new ToolStripMenuItem(TSApplication.Instance.translateString((int)alignType)) {
                            Visible = true,
                            Enabled = true
                        };

                        // The factory captures this iteration's container and alignType, so each
                        // item passes its own AlignType in the AlignParam it builds.
                        var toolStripItemPresenter = new MenuItemPresenter(_itemsCommand,
                            () => new AlignParam(viewModelContainer, (AlignType) alignType), toolStripMenuItem, null, true) {
                                Text = TSApplication.Instance.translateString((int) alignType)
                            };

                        _presenters.Add(toolStripItemPresenter);
                        contextMenu.Items.Add(toolStripMenuItem);
                        toolStripItemPresenter.Update();
                    }
                    _rootItem.DropDown = contextMenu;
                }
            } else
                _rootItem.Enabled = _rootItem.Visible = false;
        }

        #region Private methods

        /// <summary>
        /// With disposing false nothing is released, and _isDisposed stays unset, so a later
        /// Dispose() still detaches the handlers.
        /// </summary>
        private void Dispose(Boolean disposing) {
            if (_isDisposed)
                return;

            if (disposing) {
                _rootItem.OwnerChanged -= RootMenuItemOnOwnerChanged;

                // отключаемся
                if (_owner != null)
                    _owner.Opening -= ContextMenuStripOpening;

                foreach (MenuItemPresenter presenter in _presenters)
                    presenter.Dispose();

                _isDisposed = true;
            }
        }
        #endregion
    }
}
