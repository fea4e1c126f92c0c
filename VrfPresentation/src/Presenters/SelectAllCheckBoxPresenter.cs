/*
 * Links a select-all check box to a set of child check boxes in both directions. Checking or
 * unchecking the root copies its state to every enabled child. Any child change recomputes the
 * root as Unchecked, Checked or Indeterminate, counting enabled children only. Two flags stop each
 * direction's update from triggering the other through CheckedChanged.
 */
namespace Vrf.Presentation.Presenters
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public sealed class SelectAllCheckBoxPresenter : IDisposable
    {
        private readonly CheckBox _rootCheckBox;

        private readonly CheckBox[] _childCheckBoxes;

        /// <summary>
        /// Set while the root pushes its state to the children, so the children's CheckedChanged
        /// events do not recompute the root partway through the loop.
        /// </summary>
        private bool _updatingFromAll;

        /// <summary>
        /// Set while the root's CheckState is being recomputed, so a resulting root CheckedChanged
        /// does not push state back to the children.
        /// </summary>
        private bool _updatingFromChild;

        private bool _isDisposed;

        public SelectAllCheckBoxPresenter(CheckBox rootCheckBox, params CheckBox[] childCheckBoxes)
        {
            if (rootCheckBox == null)
            {
                throw new ArgumentNullException("rootCheckBox");
            }

            if (childCheckBoxes == null)
            {
                throw new ArgumentNullException("childCheckBoxes");
            }

            _rootCheckBox = rootCheckBox;
            _childCheckBoxes = childCheckBoxes;

            _rootCheckBox.CheckedChanged += RootCheckBoxOnCheckedChanged;
            foreach (var checkBox in _childCheckBoxes)
            {
                checkBox.CheckedChanged += ChildCheckBoxOnCheckedChanged;
            }
        }

        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Recomputes the root from the current child states, for changes that raise no
        /// CheckedChanged, such as a child's Enabled changing.
        /// </summary>
        public void UpdateRoot()
        {
            UpdateRootCheckBox();
        }

        private void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                _rootCheckBox.CheckedChanged -= RootCheckBoxOnCheckedChanged;
                foreach (var checkBox in _childCheckBoxes)
                {
                    checkBox.CheckedChanged -= ChildCheckBoxOnCheckedChanged;
                }
            }

            _isDisposed = true;
        }

        private void RootCheckBoxOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            if (_updatingFromChild)
            {
                return;
            }

            _updatingFromAll = true;
            var isChecked = _rootCheckBox.Checked;
            foreach (
                var checkBox in
                    _childCheckBoxes.Where(checkBox => checkBox.Enabled))
            {
                checkBox.Checked = isChecked;
            }
            _updatingFromAll = false;
        }

        private void ChildCheckBoxOnCheckedChanged(object sender, EventArgs e)
        {
            UpdateRootCheckBox();
        }

        private void UpdateRootCheckBox()
        {
            if (_updatingFromAll)
            {
                return;
            }

            _updatingFromChild = true;
            var checkedCount =
                _childCheckBoxes.Count(
                    checkBox =>
                        checkBox.Checked && checkBox.Enabled);
            // For example, with three enabled children of which two are checked, the root becomes
            // Indeterminate; with no enabled children the count is 0 and the root is Unchecked.
            if (checkedCount == 0)
            {
                _rootCheckBox.CheckState = CheckState.Unchecked;
            }
            else if (checkedCount ==
                     _childCheckBoxes.Count(checkBox => checkBox.Enabled))
            {
                _rootCheckBox.CheckState = CheckState.Checked;
            }
            else
            {
                _rootCheckBox.CheckState = CheckState.Indeterminate;
            }
            _updatingFromChild = false;
        }

        ~SelectAllCheckBoxPresenter()
        {
            Dispose(false);
        }
    }
}
