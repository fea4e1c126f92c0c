/*
 * Presents a project as a tree node and keeps the tree in step with the project's view model. The
 * constructor subscribes to additions and removals in the project's Systems collection and to
 * ProjectName and FileName changes, then builds nodes for the systems already present. Dispose
 * drops those subscriptions and the menu item presenters. Each system gets its own presenter node,
 * inserted into the tree's top-level nodes in Id order. The first system also brings a project
 * overview child under this node. The context menu offers adding a system, project properties and
 * closing the project.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using LanriDor.Commands;
using LanriDor.Properties;

namespace LanriDor.Presenters
{
    public sealed class ProjectNodePresenter : TreeNodePresenter<ProjectViewModel>
    {
        /// <summary>
        /// These fields are set each time ContextMenu is read and disposed with this presenter;
        /// each stays null until the menu is first built.
        /// </summary>
        private MenuItemPresenter _createSystemItemPresenter;
        private MenuItemPresenter _closeProjectItemPresenter;
        private MenuItemPresenter _editItemPresenter;

        public ProjectNodePresenter(TreeViewPresenter treeViewPresenter, TreeNode node, ProjectViewModel projectViewModel)
            : base(treeViewPresenter, node, projectViewModel)
        {
            // Subscribing before CreateSystemNodes means systems added from here on reach
            // ProjectOnSystemAdded, while the call below covers the ones already in the
            // collection.
            NotifyCollectionChanged.Subscribe(ViewModel.Systems, ProjectOnSystemAdded, NotifyCollectionChangedAction.Add);
            NotifyCollectionChanged.Subscribe(ViewModel.Systems, ProjectOnSystemRemoved, NotifyCollectionChangedAction.Remove);

            NotifyPropertyChanged.Subscribe(ViewModel, "ProjectName", ProjectOnNameChanged);
            NotifyPropertyChanged.Subscribe(ViewModel, "FileName", ProjectOnFileNameChanged);

            CreateSystemNodes(ViewModel.Systems);

            // Image 0 of the tree's image list marks the project node; Refresh sets the same index
            // again.
            Node.SelectedImageIndex = 0;
            Node.ImageIndex = 0;
        }

        public override ContextMenuStrip ContextMenu
        {
            get
            {
                // A new menu and new item presenters are built on every read; the fields keep only
                // the latest set, for Dispose.
                var contextMenu = new ContextMenuStrip();

                var addNewSystem = new ToolStripMenuItem {MergeIndex = 0};
                // The create command is given null instead of a parameter source, while Properties
                // and Close pass a lambda returning this project's view model.
                _createSystemItemPresenter = new MenuItemPresenter(TreeViewPresenter.CreateSystemCommand, null,
                                                                   addNewSystem,
                                                                   Resources.AddNewSystem16, false)
                {
                    Text = TSApplication.Instance.translateString((int) MenuCommands.addSystem)
                };
                contextMenu.Items.Add(addNewSystem);

                var properties = new ToolStripMenuItem {MergeIndex = 1};
                _editItemPresenter = new MenuItemPresenter(TreeViewPresenter.OpenProjectFormCommand, () => ViewModel,
                                                               properties, Resources.Properties16, false)
                {
                    Text = TSApplication.Instance.translateString((int) MenuCommands.properties)
                };
                contextMenu.Items.Add(properties);

                var closeProject = new ToolStripMenuItem {MergeIndex = 2};
                _closeProjectItemPresenter = new MenuItemPresenter(TreeViewPresenter.CloseProjectCommand,
                                                                   () => ViewModel, closeProject,
                                                                   Resources.CloseProject16, false)
                {
                    Text = TSApplication.Instance.translateString((int) MenuCommands.closeProject)
                };
                contextMenu.Items.Add(closeProject);

                return contextMenu;
            }
        }

        public override void Dispose(bool disposing)
        {
            // An early return makes a second Dispose call do nothing.
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                NotifyCollectionChanged.Unsubscribe(ViewModel.Systems, ProjectOnSystemAdded, NotifyCollectionChangedAction.Add);
                NotifyCollectionChanged.Unsubscribe(ViewModel.Systems, ProjectOnSystemRemoved, NotifyCollectionChangedAction.Remove);

                NotifyPropertyChanged.Unsubscribe(ViewModel, "ProjectName", ProjectOnNameChanged);
                NotifyPropertyChanged.Unsubscribe(ViewModel, "FileName", ProjectOnFileNameChanged);

                if (_createSystemItemPresenter != null)
                {
                    _createSystemItemPresenter.Dispose();
                }

                if (_closeProjectItemPresenter != null)
                {
                    _closeProjectItemPresenter.Dispose();
                }

                if (_editItemPresenter != null)
                {
                    _editItemPresenter.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Clearing ActiveSystem and turning on the overview tab is the same state
        /// ProjectOverviewNodePresenter checks before highlighting itself.
        /// </summary>
        public override void Activate()
        {
            ViewModel.ActiveSystem = null;
            ViewModel.IsActiveOverviewTab = true;
        }

        private void ProjectOnSystemAdded(object sender, NotifyCollectionChangedEventArgs args)
        {
            // NewItems holds only the systems of this Add event, so only their nodes are built;
            // the overview node is added only if this node has no children yet.
            CreateSystemNodes(args.NewItems.Cast<SystemViewModelBase>());
        }

        private void ProjectOnSystemRemoved(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Removed systems take their own nodes out in SystemNodePresenter. Here only the case
            // of no systems left is handled: the overview child is cleared, so the next added
            // system creates a new one.
            if (!ViewModel.Systems.Any())
            {
                Node.Nodes.Clear();
            }
        }

        private void ProjectOnNameChanged(object sender, PropertyChangedEventArgs args)
        {
            Refresh();
        }

        private void ProjectOnFileNameChanged(object sender, PropertyChangedEventArgs args)
        {
            Refresh();
        }

        private void Refresh()
        {
            // The label is the project name plus the file name in brackets when there is one. For
            // example, ProjectName "Demo" and FileName "demo.prj" give "Demo (demo.prj)"; a null
            // or empty FileName leaves just "Demo".
            var projectName = ViewModel.ProjectName;

            if (!string.IsNullOrEmpty(ViewModel.FileName))
            {
                projectName += " (" + ViewModel.FileName + ")";
            }

            Node.Text = projectName;
            Node.ToolTipText = projectName;
            Node.Name = projectName;

            Node.SelectedImageIndex = 0;
            Node.ImageIndex = 0;
            // A project name or file name change also makes this node the tree's active presenter.
            TreeViewPresenter.ActiveNodePresenter = this;
        }

        private void CreateSystemNodes(IEnumerable<SystemViewModelBase> systems)
        {
            foreach (var system in systems)
            {
                var systemNode = new TreeNode
                                     {
                                         NodeFont = DefaultFont
                                     };

                // Mounting system view models get the MountingSystemNodePresenter subclass; every
                // other SystemViewModelBase gets the plain SystemNodePresenter.
                var systemPresenter = system is Vrf.Presentation.ViewModels.Mounting.SystemViewModel
                                          ? (SystemNodePresenter)
                                            new MountingSystemNodePresenter(TreeViewPresenter, systemNode,
                                                                  (Vrf.Presentation.ViewModels.Mounting.SystemViewModel) system)
                                          : new SystemNodePresenter(TreeViewPresenter, systemNode, system);

                // The Tag links the tree node back to its presenter.
                systemNode.Tag = systemPresenter;

                // The position is the system's rank by Id among all the project's systems, plus
                // one. With Ids 7, 3 and 5, the system with Id 5 ranks 1 and is inserted at index
                // 2. A system not yet in ViewModel.Systems gets IndexOf -1 and so index 0.
                var systemNodeIndex =
                    ViewModel.Systems.OrderBy(s => s.Id).ToList().IndexOf(system) + 1;
                
                // System nodes go into the tree's top-level node list, not under this project
                // node, and the whole tree is expanded after each insert.
                TreeViewPresenter.Tree.Nodes.Insert(systemNodeIndex, systemNode);
                TreeViewPresenter.Tree.ExpandAll();
            }

            // The overview node is the only child this class adds, so an empty child list with at
            // least one system means the overview is still missing. With no systems, no overview
            // is created.
            if (ViewModel.Systems.Any() && Node.Nodes.Count == 0)
            {
                var projectOverviewMessage = TSApplication.Instance.translateString((int)MenuCommands.projectOverview);
                var projectOverview = new TreeNode
                                          {
                                              Name = projectOverviewMessage,
                                              ToolTipText = projectOverviewMessage,
                                              Text = projectOverviewMessage,
                                              SelectedImageIndex = 1,
                                              ImageIndex = 1,
                                              NodeFont = DefaultFont
                                          };

                // The overview presenter watches the same project view model as this one.
                projectOverview.Tag = new ProjectOverviewNodePresenter(TreeViewPresenter, projectOverview, ViewModel);
                Node.Nodes.Add(projectOverview);
                Node.ExpandAll();
            }

        }
    }
}
