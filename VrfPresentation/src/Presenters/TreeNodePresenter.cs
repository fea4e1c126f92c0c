/*
 * Provides a base for presenters that tie one Windows Forms tree node to a view model, and a base
 * for command executors that carry a display text and hint. A node presenter keeps its tree node,
 * its owning TreeViewPresenter and its view model, all fixed at construction; subclasses supply
 * the context menu and may override activation and disposal. The executor raises a property change
 * notice only when Text or Hint actually changes.
 */
namespace Vrf.Presentation.Presenters
{
    using System.Drawing;
    using System.Windows.Forms;

    using ViewModels;

    public abstract class TreeNodePresenter<T> : ITreeNodePresenter<T>
        where T : ViewModel
    {
        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each T gets its own pair
        /// of fonts: italic for a selected node, regular otherwise.
        /// </summary>
        protected static readonly Font SelectedNodeFont = new Font("Arial", 8, FontStyle.Italic);
        protected static readonly Font DefaultFont = new Font("Arial", 8, FontStyle.Regular);
        private readonly TreeNode _node;
        private readonly TreeViewPresenter _treeViewPresenter;
        private readonly T _viewModel;
        private bool _isDisposed;

        protected TreeNodePresenter(TreeViewPresenter treeViewPresenter, TreeNode node, T viewModel)
        {
            _viewModel = viewModel;
            _node = node;
            _treeViewPresenter = treeViewPresenter;
        }

        /// <summary>
        /// TreeViewPresenter reads this on a right click, reorders its items and shows it at the
        /// click point.
        /// </summary>
        public abstract ContextMenuStrip ContextMenu { get; }

        #region ITreeNodePresenter<T> Members

        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        public T ViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        ///     Вызывает Dispose(true).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        ///     Очистка управляемых и неуправляемых ресурсов
        /// </summary>
        /// <param name="disposing">true в случае, если метод вызван самим объектом</param>
        public virtual void Dispose(bool disposing)
        {
            // Only the first call sets the flag; later calls return without doing anything.
            if(IsDisposed)
            {
                return;
            }
            _isDisposed = true;
        }

        public TreeNode Node
        {
            get { return _node; }
        }

        public TreeViewPresenter TreeViewPresenter
        {
            get { return _treeViewPresenter; }
        }

        /// <summary>
        /// Активирует узел.
        /// </summary>
        public virtual void Activate()
        {
        }
        #endregion
    }

    #region UiCommandExecutor

    public abstract class UiCommandExecutor : Vrf.Actions.Input.CommandExecutor
    {
        private string _hint;
        protected UiCommandExecutor(System.Windows.Input.ICommand command, System.Func<object> commandParameterProvider)
            : base(command, commandParameterProvider)
        {
        }

        private string _text;

        public virtual string Text 
        {
            get { return _text; } 
            set
            {
                // Strings are compared by value, so assigning equal text raises no notification.
                if (_text != value)
                {
                    _text = value;
                    NotifyPropertyChanged("Text");
                }
            }
        }

        public string Hint
        {
            get { return _hint; }
            set
            {
                if (_hint != value)
                {
                    _hint = value;
                    NotifyPropertyChanged("Hint");
                }
            }
        }
    }
    #endregion

}
