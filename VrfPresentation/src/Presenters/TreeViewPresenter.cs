/*
 * Wraps a Windows Forms TreeView, tracks which node presenter is active and holds the commands the
 * tree's menus can run. Each node's Tag carries its ITreeNodePresenter; a click makes that
 * presenter active, a right click also shows its context menu and a double click activates it. A
 * mouse-down with more than one click cancels the next expand or collapse, so double clicking a
 * node does not toggle it. Dispose unsubscribes the five tree handlers the constructor attached.
 */
namespace Vrf.Presentation.Presenters
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;

    using ViewModels;

    /// <summary>
    ///     Это класс представления TreeView.
    ///     Так же управляет команодами которые можно выполнить для элементов дерева.
    /// </summary>
    public sealed class TreeViewPresenter : IDisposable
    {

        /*fields*/
        #region Fields
        private readonly TreeView _tree;
        /// <summary>
        /// The last presenter set through ActiveNodePresenter; may be null.
        /// </summary>
        private ITreeNodePresenter<ViewModel> _activeNodePresenter;
        /// <summary>
        /// Set by a multi-click mouse-down and consumed by the next BeforeExpand or BeforeCollapse,
        /// which resets it to false.
        /// </summary>
        private bool _cancelExpand;
        private bool _isDisposed;
        #endregion
        /*constructors*/
        #region Constructors

        public TreeViewPresenter(TreeView tree)
        {
            _tree = tree;
            _tree.NodeMouseDoubleClick += TreeViewOnNodeMouseDoubleClick;
            _tree.BeforeExpand += TreeViewBeforeExpand;
            _tree.BeforeCollapse += TreeViewBeforeCollapse;
            _tree.MouseDown += TreeViewOnMouseDown;
            _tree.NodeMouseClick += TreeViewOnNodeMouseClick;
        }
        #endregion
        /*properties*/
        #region Properties
        public TreeView Tree
        {
            get { return _tree; }
        }

        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        public ITreeNodePresenter<ViewModel> ActiveNodePresenter
        {
            get
            {
                return _activeNodePresenter;
            }
            set
            {
                // Setting null clears the active presenter without changing the tree's selection,
                // and the change event is raised on every set, even for the same value.
                _activeNodePresenter = value;
                if (_activeNodePresenter != null)
                {
                    _tree.SelectedNode = _activeNodePresenter.Node;
                }
                OnActiveNodePresenterChanged(new NodePresenterChangedEventArgs(_activeNodePresenter));
            }
        }

        #endregion
        /*methods*/
        #region Methods (public)

        #region Commands

        public ICommand ConvertSystemCommand { get; set; }

        public ICommand SaveProjectCommand { get; set; }
        
        public ICommand CloseProjectCommand { get; set; }

        public ICommand CreateSystemCommand { get; set; }

        public ICommand UpdateSystemTabName { get; set; }

        public ICommand OpenProjectFormCommand { get; set; }

        public ICommand OpenSystemFormCommand { get; set; }

        public ICommand OpenSystemPartFormCommand { get; set; }

        public ICommand CloneSystemCommand { get; set; }

        public ICommand ConvertToPrincipleCommand { get; set; }

        public ICommand ConvertToMountingCommand { get; set; }

        #endregion

        /// <summary> 
        /// Очистить все используемые ресурсы.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
        #region Methods (private)
        /// <summary> 
        /// Очистить все используемые ресурсы (managed и unmanaged).
        /// </summary>
        /// <param name="disposing">true - если ресурсы нужно освободить; иначе false.</param>
        private void Dispose(bool disposing)
        {
            // A second call returns at once; the flag is set before the handlers are removed.
            if (IsDisposed) return;

            _isDisposed = true;
            if (disposing)
            {
                _tree.NodeMouseDoubleClick -= TreeViewOnNodeMouseDoubleClick;
                _tree.BeforeExpand -= TreeViewBeforeExpand;
                _tree.BeforeCollapse -= TreeViewBeforeCollapse;
                _tree.MouseDown -= TreeViewOnMouseDown;
                _tree.NodeMouseClick -= TreeViewOnNodeMouseClick;
            }
        }

        private void TreeViewOnNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs args)
        {
            // Double clicking a node without a Tag does nothing.
            if (args.Node.Tag != null)
            {
                ((ITreeNodePresenter<ViewModel>)args.Node.Tag).Activate();
            }
        }

        private void TreeViewBeforeExpand(object sender, TreeViewCancelEventArgs args)
        {
            // For example, a double click gives a second mouse-down with Clicks at 2, which sets
            // the flag; the expand or collapse it triggers is cancelled here and the flag cleared,
            // so a later single click toggles normally.
            args.Cancel = _cancelExpand;
            _cancelExpand = false;
        }

        private void TreeViewBeforeCollapse(object sender, TreeViewCancelEventArgs args)
        {
            args.Cancel = _cancelExpand;
            _cancelExpand = false;
        }

        private void TreeViewOnMouseDown(object sender, MouseEventArgs e)
        {
            // Any click count above one arms the cancel flag; a single click clears it.
            _cancelExpand = e.Clicks > 1;
        }
        
        private void TreeViewOnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs args)
        {
            var presenter = args.Node.Tag as ITreeNodePresenter<ViewModel>;
            if (presenter != null)
            {
                // The button flags are masked, so only the right button opens the menu; other
                // clicks just change the active presenter below.
                if ((args.Button & MouseButtons.Right) == MouseButtons.Right)
                {
                    Tree.SelectedNode = args.Node;
                    var menu = presenter.ContextMenu;
                    // Items are sorted by MergeIndex and re-added in that order; OrderBy is
                    // stable, so items with equal MergeIndex keep their order, and ToArray copies
                    // them before Clear empties the collection.
                    var items = menu.Items.OfType<ToolStripItem>().OrderBy(x => x.MergeIndex).ToArray();
                    menu.Items.Clear();
                    menu.Items.AddRange(items);
                    menu.Show(Tree, args.Location);
                }

                // Any click on a node with a presenter makes that presenter active, after the menu
                // is shown for a right click.
                ActiveNodePresenter = presenter;
            }
        }
        #endregion

        #region EventRaisers

        private void OnActiveNodePresenterChanged(NodePresenterChangedEventArgs args)
        {
            // Copying the delegate to a local keeps an unsubscribe on another thread from nulling
            // it between the check and the call.
            var handler = ActiveNodePresenterChanged;
            if (handler != null) handler(this, args);
        }

        #endregion

        public event EventHandler<NodePresenterChangedEventArgs> ActiveNodePresenterChanged;
    }

    public sealed class NodePresenterChangedEventArgs : EventArgs
    {
        private readonly ITreeNodePresenter<ViewModel> _nodePresenter;

        public NodePresenterChangedEventArgs(ITreeNodePresenter<ViewModel> nodePresenter)
        {
            _nodePresenter = nodePresenter;
        }

        public ITreeNodePresenter<ViewModel> NodePresenter
        {
            get { return _nodePresenter; }
        }
    }
}
