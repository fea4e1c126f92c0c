/*
 * Presents the project overview child node, drawn in the selected font while no system is active
 * and the overview tab is on. It listens to the project's ActiveSystem and IsActiveOverviewTab
 * changes and to system removals, and each of these reruns Refresh. Dispose removes those
 * listeners and the menu item presenter. Activate puts the project into that overview state, and
 * the context menu holds only the project properties item.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using Vrf;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using LanriDor.Commands;
using LanriDor.Properties;

namespace LanriDor.Presenters
{
    public sealed class ProjectOverviewNodePresenter : TreeNodePresenter<ProjectViewModel>
    {
        private MenuItemPresenter _editItemPresenter;

        public ProjectOverviewNodePresenter(TreeViewPresenter treeViewPresenter, TreeNode node, ProjectViewModel projectViewModel)
            : base(treeViewPresenter, node, projectViewModel)
        {
            // No Refresh runs here, so the node keeps the font its creator gave it until one of
            // these events fires.
            NotifyPropertyChanged.Subscribe(ViewModel, "ActiveSystem", ProjectOnActiveSystemChanged);
            NotifyPropertyChanged.Subscribe(ViewModel, "IsActiveOverviewTab", ProjectOnOverviewStateChanged);
            NotifyCollectionChanged.Subscribe(ViewModel.Systems, ProjectOnSystemRemoved, NotifyCollectionChangedAction.Remove);
        }

        public override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                NotifyPropertyChanged.Unsubscribe(ViewModel, "ActiveSystem", ProjectOnActiveSystemChanged);
                NotifyPropertyChanged.Unsubscribe(ViewModel, "IsActiveOverviewTab", ProjectOnOverviewStateChanged);
                NotifyCollectionChanged.Unsubscribe(ViewModel.Systems, ProjectOnSystemRemoved, NotifyCollectionChangedAction.Remove);

                if (_editItemPresenter != null)
                {
                    _editItemPresenter.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        public override ContextMenuStrip ContextMenu
        {
            get
            {
                var contextMenu = new ContextMenuStrip();

                // A new menu and item presenter are made on each read; only the last presenter is
                // kept for Dispose.
                var properties = new ToolStripMenuItem { MergeIndex = -1 };
                _editItemPresenter = new MenuItemPresenter(TreeViewPresenter.OpenProjectFormCommand, () => ViewModel,
                                                               properties, Resources.Properties16, false)
                {
                    Text = TSApplication.Instance.translateString((int) MenuCommands.properties)
                };
                contextMenu.Items.Add(properties);

                return contextMenu;
            }
        }

        /// <summary>
        /// When the view model raises these two property changes, the handlers below run Refresh,
        /// which then finds the overview state and highlights this node.
        /// </summary>
        public override void Activate()
        {
            ViewModel.ActiveSystem = null;
            ViewModel.IsActiveOverviewTab = true;
        }

        private void ProjectOnActiveSystemChanged(object sender, PropertyChangedEventArgs args)
        {
            Refresh();
        }

        private void ProjectOnOverviewStateChanged(object sender, PropertyChangedEventArgs args)
        {
            Refresh();
        }

        private void ProjectOnSystemRemoved(object sender, NotifyCollectionChangedEventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
			// Both conditions must hold. An active system, or the overview tab being off, removes
			// the highlight, and only the highlighted case makes this node the tree's active
			// presenter.
			if (ViewModel.ActiveSystem == null && ViewModel.IsActiveOverviewTab)
            {
                Node.NodeFont = SelectedNodeFont;
				TreeViewPresenter.ActiveNodePresenter = this;
            }
            else
            {
                Node.NodeFont = DefaultFont;
            }
        }
    }
}
