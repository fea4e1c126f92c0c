/*
 * Presents one system part as a tree node, keeps its text and icon in step with the view model,
 * and builds its context menu. The constructor subscribes to four notifications: the part's name,
 * removals from the system's part list, the system's active part, and the project's active system.
 * Dispose unsubscribes from the same four, so the two lists must be kept in matching pairs.
 * Refresh decides the node's appearance from whether this part is the active part of the active
 * system.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Commands;
using LanriDor.Properties;

namespace LanriDor.Presenters
{
    public sealed class SystemPartNodePresenter : TreeNodePresenter<SystemViewModel.SystemPart>
    {
        /// <summary>
        /// These hold the presenters from the most recent ContextMenu call, so that Dispose can
        /// release them.
        /// </summary>
        private MenuItemPresenter _editItemPresenter;
        private MenuItemPresenter _removeItemPresenter;
        private MenuItemPresenter _importDrawingItemPresenter;
        public SystemPartNodePresenter(TreeViewPresenter treeViewPresenter, TreeNode node,SystemViewModel.SystemPart systemPart) : base(treeViewPresenter, node, systemPart)
        {
            NotifyPropertyChanged.Subscribe(ViewModel, "Name", SystemPartOnNameChanged);
            NotifyCollectionChanged.Subscribe(ViewModel.SystemViewModel.SystemParts, SystemOnSystemPartRemoved, NotifyCollectionChangedAction.Remove);
            NotifyPropertyChanged.Subscribe(ViewModel.SystemViewModel, "ActiveSystemPart", SystemOnActivePartChanged);
            NotifyPropertyChanged.Subscribe(ViewModel.SystemViewModel.Project, "ActiveSystem", ProjectOnActiveSystemChanged);
        }

        /// <summary>
        /// Every read builds a new menu strip and new item presenters, and overwrites the stored
        /// presenter fields with the new ones.
        /// </summary>
        public override ContextMenuStrip ContextMenu
        {
            get
            {
                var contextMenuStrip = new ContextMenuStrip();
                var importDrawingItem = new ToolStripMenuItem { MergeIndex = 0 };
                _importDrawingItemPresenter = new MenuItemPresenter(DrawingPanelCommand.ImportBackground,
                                                                    () => ViewModel, importDrawingItem, Resources.Background16, false)
                                                  {
                                                      Text = TSApplication.Instance.translator.getString(138)
                                                  };
                contextMenuStrip.Items.Add(importDrawingItem);

                var editItem = new ToolStripMenuItem { MergeIndex = 1 };
                _editItemPresenter = new MenuItemPresenter(TreeViewPresenter.OpenSystemPartFormCommand, () => ViewModel, editItem,
                                                           Resources.Properties16, false){Text = TSApplication.Instance.translateString(1525)};
                contextMenuStrip.Items.Add(editItem);

                var removeItem = new ToolStripMenuItem { MergeIndex = 2 };
                _removeItemPresenter = new MenuItemPresenter(SystemCommand.RemoveSystemPart, () => ViewModel, removeItem,
                                                             Resources.RemoveDrawing16, false){Text = TSApplication.Instance.translateString(275)};
                contextMenuStrip.Items.Add(removeItem);

                return contextMenuStrip;
            }
        }

        public override void Dispose(bool disposing)
        {
            // A repeated Dispose returns early, so the handlers are never unsubscribed twice.
            if (IsDisposed)
                return;

            if (disposing)
            {
                NotifyPropertyChanged.Unsubscribe(ViewModel, "Name", SystemPartOnNameChanged);
                NotifyCollectionChanged.Unsubscribe(ViewModel.SystemViewModel.SystemParts, SystemOnSystemPartRemoved, NotifyCollectionChangedAction.Remove);
                NotifyPropertyChanged.Unsubscribe(ViewModel.SystemViewModel, "ActiveSystemPart", SystemOnActivePartChanged);
                NotifyPropertyChanged.Unsubscribe(ViewModel.SystemViewModel.Project, "ActiveSystem", ProjectOnActiveSystemChanged);

                if (_editItemPresenter != null)
                    _editItemPresenter.Dispose();

                if (_removeItemPresenter != null)
                    _removeItemPresenter.Dispose();

                if (_importDrawingItemPresenter != null)
                    _importDrawingItemPresenter.Dispose();
            }

            base.Dispose(disposing);
        }

        public override void Activate()
        {
            // Makes the owning system active before choosing the part, and leaves the overview
            // tab, so the part becomes the active part of the active system. The resulting change
            // notifications reach Refresh.
            ViewModel.SystemViewModel.Project.ActiveSystem = ViewModel.SystemViewModel;
            ViewModel.SystemViewModel.Project.IsActiveOverviewTab = false;
            ViewModel.SystemViewModel.SetActiveSystemPart(ViewModel);
        }

        private void SystemPartOnNameChanged(object sender, PropertyChangedEventArgs args)
        {
            // Text, key and tooltip of the node all follow the part's name; Refresh then reapplies
            // the icon and font.
            Node.Text = ViewModel.Name;
            Node.Name = ViewModel.Name;
            Node.ToolTipText = ViewModel.Name;
            Refresh();
        }

        private void SystemOnSystemPartRemoved(object sender, NotifyCollectionChangedEventArgs args)
        {
            // One removal event reaches the presenters of every part in the system, so each one
            // checks whether the removed item is its own part.
            foreach (SystemViewModel.SystemPart systemPart in args.OldItems)
            {
                if (ViewModel == systemPart)
                {
                    // The node of the removed part is taken out of the tree, and the presenter is
                    // then disposed through the base class.
                    Node.Parent.Nodes.Remove(Node);
                    Node.Remove();
                    base.Dispose();
                }
                else
                {
                    // The other parts only update their look, since the active part may have
                    // changed with the removal.
                    Refresh();
                }
            }
        }

        private void SystemOnActivePartChanged(object sender, PropertyChangedEventArgs args)
        {
            Refresh();
        }

        private void ProjectOnActiveSystemChanged(object sender, PropertyChangedEventArgs args)
        {
            Refresh();
        }

        private void Refresh()
        {
            // Both conditions must hold: a part that is active inside a system that is not the
            // project's active system still gets the normal look.
            if (ViewModel.SystemViewModel.Project.ActiveSystem == ViewModel.SystemViewModel && ViewModel.SystemViewModel.ActiveSystemPart == ViewModel)
            {
                // Image index 5 and the selected font mark the active part, and the tree presenter
                // records this node as its active node presenter.
                Node.ImageIndex = 5;
                Node.SelectedImageIndex = 5;
                Node.NodeFont = SelectedNodeFont;
                TreeViewPresenter.ActiveNodePresenter = this;
            }
            else
            {
                // Otherwise image index 4 and the default font are used. The tree's active node
                // presenter is not cleared here.
                Node.ImageIndex = 4;
                Node.SelectedImageIndex = 4;
                Node.NodeFont = DefaultFont;
            }
        }
    }
}
