/*
 * Presents a mounting system as a tree node whose children are its system parts. The constructor
 * subscribes to Add changes on SystemParts and then builds nodes for the parts already present.
 * Each part node carries a SystemPartNodePresenter in its Tag. The context menu gains an add-part
 * item, and Dispose undoes the subscription and releases that item's presenter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using LanriDor.Commands;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf;
using LanriDor.Properties;

namespace LanriDor.Presenters
{
    public sealed class MountingSystemNodePresenter : SystemNodePresenter
    {
        private MenuItemPresenter _addSystemPartItemPresenter;

        public MountingSystemNodePresenter(TreeViewPresenter treeViewPresenter, TreeNode view, SystemViewModel systemViewModel)
            : base(treeViewPresenter, view, systemViewModel)
        {
            // Only Add actions are routed to the handler; other collection changes do not reach
            // this presenter.
            NotifyCollectionChanged.Subscribe(ViewModel.SystemParts, SystemOnSystemPartAdded, NotifyCollectionChangedAction.Add);
            CreateSystemPartNodes(ViewModel.SystemParts);
        }

        public SystemViewModel ViewModel
        {
            get { return (SystemViewModel)base.ViewModel; }
        }

        public override ContextMenuStrip ContextMenu
        {
            get
            {
                var contextMenu = base.ContextMenu;

                var dropDownItem = new ToolStripMenuItem { MergeIndex = -3 };

                // The item runs SystemCommand.AddSystemPart with this view model as parameter. Its
                // presenter is kept in the field so Dispose can release it.
                _addSystemPartItemPresenter = new MenuItemPresenter(SystemCommand.AddSystemPart, () => ViewModel, dropDownItem, Resources.AddDrawing16, false)
                {
                    Text = (TSApplication.Instance.translateString(1408))
                };
                contextMenu.Items.Add(dropDownItem);
                return contextMenu;
            }
        }

        public override void  Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                NotifyCollectionChanged.Unsubscribe(ViewModel.SystemParts, SystemOnSystemPartAdded, NotifyCollectionChangedAction.Add);

                // The field stays null until ContextMenu has been read at least once.
                if (_addSystemPartItemPresenter != null)
                {
                    _addSystemPartItemPresenter.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public override void Activate()
        {
            base.Activate();
            // Hands the current ActiveSystemPart back to SetActiveSystemPart when the node is
            // activated.
            ViewModel.SetActiveSystemPart(ViewModel.ActiveSystemPart);
        }

        private void SystemOnSystemPartAdded(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Each new item is cast to SystemPart. An item of another type throws
            // InvalidCastException during enumeration.
            CreateSystemPartNodes(args.NewItems.Cast<SystemViewModel.SystemPart>());
        }

        private void CreateSystemPartNodes(IEnumerable<SystemViewModel.SystemPart> systemParts)
        {
            // create system part node
            foreach (var systemPart in systemParts)
            {
                TreeNode systemPartNode = new TreeNode
                {
                    NodeFont = DefaultFont,
                    Text = systemPart.Name,
                    ToolTipText = systemPart.Name,
                    ImageIndex = 4,
                    SelectedImageIndex = 4
                };
                systemPartNode.Tag = new SystemPartNodePresenter(TreeViewPresenter, systemPartNode, systemPart);
                int index;
                // An unnamed part gets the translated prefix plus the smallest number from 1 that
                // no sibling uses. With "<prefix> 1" and "<prefix> 2" taken, the loop tries 1, 2
                // and then settles on 3.
                if (string.IsNullOrEmpty(systemPart.Name))
                {
                    string name;
                    var i = 1;
                    do
                    {
                        name = string.Format("{0} {1}", TSApplication.Instance.translateString(1400), i); ;
                        i++;
                    }
                    while (ViewModel.SystemParts.Any(part => string.Equals(name, part.Name)));
                    systemPart.Name = name;
                }

                // The node is inserted at the part's position in its own view model's SystemParts,
                // so tree order follows collection order.
                index = systemPart.SystemViewModel.SystemParts.IndexOf(systemPart);
                Node.Nodes.Insert(index, systemPartNode);
                // Every insertion re-expands the whole subtree.
                Node.ExpandAll();
            }
        }
    }
}
