/*
 * Presents one system of a project as a tree node labelled with its name and indoor unit count,
 * and builds a context menu of system commands. The constructor subscribes to the system's indoor
 * collection, its SystemName, the project's ActiveSystem and removals from the project's Systems,
 * then sets the label. Dispose undoes those subscriptions and disposes the menu item presenters.
 * When the active system changes, VerifyIsActive swaps the node's image and font. When this system
 * is removed from the project, its node leaves the tree and the presenter disposes itself.
 * ProjectNodePresenter creates these nodes, using the MountingSystemNodePresenter subclass for
 * mounting systems.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using LanriDor.Commands;
using LanriDor.Properties;

namespace LanriDor.Presenters
{
    public class SystemNodePresenter : TreeNodePresenter<SystemViewModelBase>
    {
        /// <summary>
        /// This is built only when some indoor unit uses old wireless controllers, so it may stay
        /// null.
        /// </summary>
        private MenuItemPresenter _updateControllersItem;
        /// <summary>
        /// Each of these is replaced on every ContextMenu read, so each holds the presenter of the
        /// latest menu.
        /// </summary>
        private MenuItemPresenter _removeItemPresenter;
        private MenuItemPresenter _convertItemPresenter;
        private MenuItemPresenter _editItemPresenter;
        private MenuItemPresenter _copySystemItemPresenter;

		private MenuItemPresenter _convertToPrincipleItemPresenter;
		private MenuItemPresenter _convertToMountingItemPresenter;

        public SystemNodePresenter(TreeViewPresenter treeViewPresenter, TreeNode node, SystemViewModelBase systemViewModel)
            : base(treeViewPresenter, node, systemViewModel)
        {
            // Both Add and Remove of indoor units rerun Refresh, so the count in the label stays
            // current.
            NotifyCollectionChanged.Subscribe(ViewModel.Model.Indoors, SystemIndoorsOnCollectionChanged,
                                                NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove);
            NotifyPropertyChanged.Subscribe(ViewModel, "SystemName", SystemOnNameChanged);
            // ActiveSystem and Systems belong to the project, so every system node hears each
            // change and decides for itself whether it is affected.
            NotifyPropertyChanged.Subscribe(ViewModel.Project, "ActiveSystem", ProjectOnActiveSystemChanged);
            NotifyCollectionChanged.Subscribe(ViewModel.Project.Systems, ProjectOnSystemRemoved, NotifyCollectionChangedAction.Remove);

            // Only the label is set here. This class sets the image and font only in
            // VerifyIsActive, on an ActiveSystem change or the removal of another system.
            Refresh();
        }

		public override ContextMenuStrip ContextMenu 
		{
			get 
			{
				var contextMenu = new ContextMenuStrip();

				//Copy System
				var copyItem = new ToolStripMenuItem { MergeIndex = 1, MergeAction = MergeAction.Insert };
				_copySystemItemPresenter = new MenuItemPresenter(TreeViewPresenter.CloneSystemCommand, () => ViewModel, copyItem, Resources.Clone16, false)
													   {
															Text = TSApplication.Instance.translateString((int)MenuCommands.cloneSystem)
													   };
				contextMenu.Items.Add(copyItem);

                //Convert
                var convert = new ToolStripMenuItem { MergeIndex = 0 };
				// The convert text follows the pipe type at the moment the menu is built: a
				// three-pipe system offers convertTo3To2, any other offers convertTo2To3.
				var convertSystemMessage = ViewModel.Model.ThreePipe ? TSApplication.Instance.translateString((int) MenuCommands.convertTo3To2) : TSApplication.Instance.translateString((int) MenuCommands.convertTo2To3);
				_convertItemPresenter = new MenuItemPresenter(TreeViewPresenter.ConvertSystemCommand, () => ViewModel, convert, Resources.ConvertPipeType16, false)
					{
						Text = convertSystemMessage
                    };
                contextMenu.Items.Add(convert);

				// Convert to principle system
				var convertToPrinciple = new ToolStripMenuItem { MergeIndex = 3, MergeAction = MergeAction.Insert };
				_convertToPrincipleItemPresenter = new MenuItemPresenter(TreeViewPresenter.ConvertToPrincipleCommand, () => ViewModel, convertToPrinciple, Resources.ConvertSystemType16, true)
				{
					Text = TSApplication.Instance.translateString((int)MenuCommands.convertToPrinciple)
				};
				contextMenu.Items.Add(convertToPrinciple);

			
				// Convert to mounting system
				var convertToMounting = new ToolStripMenuItem { MergeIndex = 3, MergeAction = MergeAction.Insert };
				_convertToMountingItemPresenter = new MenuItemPresenter(TreeViewPresenter.ConvertToMountingCommand, () => ViewModel, convertToMounting, Resources.ConvertSystemType16, true)
				{
					Text = TSApplication.Instance.translateString((int)MenuCommands.convertToMounting)
				};
				contextMenu.Items.Add(convertToMounting);


                //Edit system
                var properties = new ToolStripMenuItem { MergeIndex = 5, MergeAction = MergeAction.Insert };
                _editItemPresenter = new MenuItemPresenter(TreeViewPresenter.OpenSystemFormCommand, () => ViewModel,
                                                           properties, Resources.Properties16, false)
                                         {
                                             Text =
                                                 TSApplication.Instance.translateString((int) MenuCommands.properties)
                                         };
                contextMenu.Items.Add(properties);

                // Remove system
                var removeItem = new ToolStripMenuItem { MergeIndex = 6, MergeAction = MergeAction.Insert };
                // Removal goes through the project's RemoveSystemCommand rather than a command on
                // the tree view presenter.
                _removeItemPresenter = new MenuItemPresenter(ViewModel.Project.RemoveSystemCommand, () => ViewModel, removeItem, Resources.RemoveSystem16, false)
                                       {
                                           Text = TSApplication.Instance.translateString((int) MenuCommands.removeSystem)
                                       };
                contextMenu.Items.Add(removeItem);

                // Update old wireless controllers
                if (ViewModel.Model.Indoors.Where(i => i.LegacyModel.UseOldWirelessControllers).Count() > 0)
                {
					// This item exists only when at least one indoor unit's LegacyModel uses old
					// wireless controllers; otherwise the menu has no such entry and
					// _updateControllersItem keeps its earlier value.
					var updateOldWirelessControllers = new ToolStripMenuItem { MergeIndex = 8, MergeAction = MergeAction.Insert };
                    // Unlike the other items, this command comes from SystemCommand rather than
                    // from the tree view presenter.
                    _updateControllersItem = new MenuItemPresenter(SystemCommand.UpdateOldWirelessController, () => ViewModel, updateOldWirelessControllers,
                                                                   Resources.OldControllers, false)
                                                 {
                                                     Text =
                                                         TSApplication.Instance.translateString((int) MenuCommands.updateOldWirelessControllers)
                                                 };
                    contextMenu.Items.Add(updateOldWirelessControllers);
                }
                return contextMenu;
            }
        }

        public override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                // These calls mirror the constructor's subscriptions, with the same source,
                // handler and actions, so none of the handlers below stays attached.
                NotifyCollectionChanged.Unsubscribe(ViewModel.Model.Indoors, SystemIndoorsOnCollectionChanged,
                                                    NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Remove);
                NotifyPropertyChanged.Unsubscribe(ViewModel, "SystemName", SystemOnNameChanged);
                NotifyPropertyChanged.Unsubscribe(ViewModel.Project, "ActiveSystem", ProjectOnActiveSystemChanged);
                NotifyCollectionChanged.Unsubscribe(ViewModel.Project.Systems, ProjectOnSystemRemoved, NotifyCollectionChangedAction.Remove);

				if (_removeItemPresenter != null)
				{
					_removeItemPresenter.Dispose();
				}

				if (_convertItemPresenter != null)
				{
					_convertItemPresenter.Dispose();
				}

				if (_editItemPresenter != null)
				{
					_editItemPresenter.Dispose();
				}

				if (_copySystemItemPresenter != null)
				{
					_copySystemItemPresenter.Dispose();
				}

				if (_convertToPrincipleItemPresenter != null)
				{
					_convertToPrincipleItemPresenter.Dispose();
				}

				if (_convertToMountingItemPresenter != null)
				{
					_convertToMountingItemPresenter.Dispose();
				}

            }

            base.Dispose(disposing);
        }

        public override void Activate()
        {
            // When the project raises the ActiveSystem change, this node highlights itself in
            // VerifyIsActive, while the other system nodes and the overview node fall back to the
            // default font.
            ViewModel.Project.ActiveSystem = ViewModel;
            ViewModel.Project.IsActiveOverviewTab = false;
        }

        private void SystemIndoorsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            Refresh();
        }

        private void SystemOnNameChanged(object sender, PropertyChangedEventArgs args)
        {
            Refresh();
            // Besides relabelling, a name change is passed on to the system's tab and marks this
            // node as the tree's active presenter, whether or not this system is the active one.
            TreeViewPresenter.UpdateSystemTabName.Execute(ViewModel);
            TreeViewPresenter.ActiveNodePresenter = this;
        }

        private void Refresh()
        {
            // The label is the system name with the indoor count in brackets. For example,
            // SystemName "Floor 2" with 4 indoor units gives "Floor 2 (4)"; the node's Name and
            // tooltip use the same string.
            var name = string.Format("{0} ({1})", ViewModel.Model.SystemName, ViewModel.Model.Indoors.Count);
            
            Node.Text = name;
            Node.Name = name;
            Node.ToolTipText = name;
        }

        private void ProjectOnActiveSystemChanged(object sender, PropertyChangedEventArgs args)
        {
            VerifyIsActive();
        }

        private void VerifyIsActive()
        {
            // Image 3 and the selected font mark the project's active system; image 2 and the
            // default font mark every other system.
            if (ViewModel.Project.ActiveSystem == ViewModel)
            {
                Node.ImageIndex = 3;
                Node.SelectedImageIndex = 3;
                Node.NodeFont = SelectedNodeFont;
                TreeViewPresenter.ActiveNodePresenter = this;
            }
            else
            {
                Node.ImageIndex = 2;
                Node.SelectedImageIndex = 2;

                Node.NodeFont = DefaultFont;
            }
        }

        private void ProjectOnSystemRemoved(object sender, NotifyCollectionChangedEventArgs args)
        {
            // One removal event may carry several systems. For each one, this node either takes
            // itself out if it is the removed system, or rechecks its highlight against the
            // project's current ActiveSystem.
            foreach (SystemViewModelBase systemViewModel in args.OldItems)
            {
                if (ViewModel == systemViewModel)
                {
                    // The node leaves the tree before the presenter is disposed.
                    TreeViewPresenter.Tree.Nodes.Remove(Node);
                    Node.Remove();
                    Dispose();
                }
                else
                {
                    VerifyIsActive();
                }
            }
        }
    }
}
