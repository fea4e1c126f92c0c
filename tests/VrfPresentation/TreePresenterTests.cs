/*
 * Tests TreeViewPresenter against a TreeView subclass that raises its protected mouse events
 * directly. Setting the active node presenter selects its TreeNode and raises
 * ActiveNodePresenterChanged with it. A node double-click calls that presenter's Activate. A
 * double press blocks the next expand, while a later expand goes through.
 */
using System.Windows.Forms;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using Xunit;

namespace Tests.VrfPresentation
{
    public class TreePresenterTests
    {
        private sealed class Item : ViewModel
        {
        }

        private sealed class ItemNode : TreeNodePresenter<ViewModel>
        {
            /// <summary>
            /// Counts Activate calls, so the test can check that one double-click activates exactly
            /// once.
            /// </summary>
            public int Activated;

            /// <summary>
            /// Puts this presenter on the node's Tag, so a handler that is given only the TreeNode
            /// can reach it.
            /// </summary>
            public ItemNode(TreeViewPresenter tree, TreeNode node) : base(tree, node, new Item()) { node.Tag = this; }

            public override ContextMenuStrip ContextMenu { get { return null; } }

            public override void Activate() { Activated++; }
        }

        private sealed class Tree : TreeView
        {
            /// <summary>
            /// Feigns a left press with the given click count through OnMouseDown, with no real
            /// mouse.
            /// </summary>
            public void Press(int clicks) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, clicks, 0, 0, 0)); }

            /// <summary>
            /// Raises NodeMouseDoubleClick for the given node, with a click count of 2.
            /// </summary>
            public void DoubleClick(TreeNode node) { OnNodeMouseDoubleClick(new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0)); }
        }

        [Fact]
        public void ActivatingANodeSelectsItAndDoubleClickOpensIt()
        {
            using (var tree = new Tree())
            using (var presenter = new TreeViewPresenter(tree))
            {
                var node = new TreeNode("system");
                tree.Nodes.Add(node);
                var item = new ItemNode(presenter, node);
                ITreeNodePresenter<ViewModel> changed = null;
                presenter.ActiveNodePresenterChanged += (s, e) => changed = e.NodePresenter;

                // Setting the presenter's active node moves the tree's selection and fires the
                // change event with the same node presenter.
                presenter.ActiveNodePresenter = item;
                Assert.Same(node, tree.SelectedNode);
                Assert.Same(item, changed);

                tree.DoubleClick(node);
                Assert.Equal(1, item.Activated);
            }
        }

        [Fact]
        public void DoubleClickDoesNotExpandTheNodeButALaterClickDoes()
        {
            using (var form = new Form())
            using (var tree = new Tree())
            using (new TreeViewPresenter(tree))
            {
                // The tree sits on a shown form so that Expand acts on a live control.
                form.Controls.Add(tree);
                var node = new TreeNode("system");
                node.Nodes.Add("part");
                tree.Nodes.Add(node);
                form.Show();

                // After a double press, the next Expand is swallowed and the node stays collapsed.
                // The second Expand has no press before it, so it opens the node.
                tree.Press(2);
                node.Expand();
                Assert.False(node.IsExpanded);

                node.Expand();
                Assert.True(node.IsExpanded);
                form.Close();
            }
        }
    }
}
