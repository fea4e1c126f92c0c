/*
 * Keeps a WinForms PropertyGrid showing the view model of whichever tree node becomes active, and
 * records each edit made in the grid as a property-change action on the owning system view model.
 * The constructor subscribes to the tree presenter's active-node event and to the grid's
 * value-changed event, and Dispose removes both subscriptions. While a view model is selected, its
 * PropertyChanged event refreshes the grid, so changes made outside the grid also appear. A nested
 * site gives the grid an IUIService whose ShowDialog answers a dialog request with a message box
 * instead of showing the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Presenters
{
    public sealed class PropertyGridPresenter : IDisposable
    {
        bool _isDisposed;
        readonly PropertyGrid _propertyGrid;
        readonly TreeViewPresenter _treeViewPresenter;

        public PropertyGridPresenter(PropertyGrid propertyGrid, TreeViewPresenter treeViewPresenter)
        {
            _treeViewPresenter = treeViewPresenter;
            _propertyGrid = propertyGrid;

            _propertyGrid.PropertySort = PropertySort.Categorized;

            _treeViewPresenter.ActiveNodePresenterChanged += TreeViewOnActiveNodeChanged;

            _propertyGrid.PropertyValueChanged += PropertyGridOnPropertyValueChanged;

            // Assigning this site lets the grid obtain the IUIService defined below through
            // GetService.
            _propertyGrid.Site = new ServiceProvider(_propertyGrid);
        }

        #region IDisposable

        public bool IsDisposed { get { return _isDisposed; } }

        public void Dispose()
        {
            Dispose(true);
        }

        public void Dispose(bool disposing)
        {
            // Repeated calls do nothing, because the flag is set before unsubscribing and a second
            // call returns at once.
            if (IsDisposed) return;

            _isDisposed = true;

            // Handlers are removed only when disposing is true, and the parameterless Dispose
            // always passes true.
            if (disposing)
            {
                _treeViewPresenter.ActiveNodePresenterChanged -= TreeViewOnActiveNodeChanged;
                _propertyGrid.PropertyValueChanged -= PropertyGridOnPropertyValueChanged;
            }
        }

        #endregion

        public PropertyGrid PropertyGrid { get { return _propertyGrid; } }

        public TreeViewPresenter TreeViewPresenter { get { return _treeViewPresenter; } }

        void TreeViewOnActiveNodeChanged(Object sender, NodePresenterChangedEventArgs args)
        {
            // A null node presenter leaves the current selection in place. Reselecting the object
            // already shown is skipped, so the PropertyChanged handler is not attached twice to
            // the same view model.
            if (args.NodePresenter != null)
            {
                var viewModel = args.NodePresenter.ViewModel;
                if (viewModel != PropertyGrid.SelectedObject)
                {
                    // remove watcher from old object
                    var oldSelection = PropertyGrid.SelectedObject as ViewModel;
                    // Only a selection that is a ViewModel has a handler to detach.
                    if (oldSelection != null)
                        oldSelection.PropertyChanged -= SelectedViewModelOnPropertyChanged;

                    // Set selection and watch for property changes
                    PropertyGrid.SelectedObject = viewModel;

                    // add watcher to new object
                    if (viewModel != null)
                        viewModel.PropertyChanged += SelectedViewModelOnPropertyChanged;
                }
            }
        }

        void SelectedViewModelOnPropertyChanged(Object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Refresh re-reads the displayed values, so a change raised by the selected view model
            // itself, not made through the grid, becomes visible.
            PropertyGrid.Refresh();
        }

        void PropertyGridOnPropertyValueChanged(Object o, PropertyValueChangedEventArgs e)
        {
            SystemViewModelBase activeSystemViewModel;
            // An edit is recorded only when the selection resolves to a system view model and the
            // changed grid item carries a property descriptor. Otherwise the edit stays in place
            // but no action is recorded.
            if (TryGetActiveSystemViewModel(out activeSystemViewModel) &&
                e.ChangedItem.PropertyDescriptor != null &&
                PropertyGrid.SelectedObject != null)
            {
                var propertyName = e.ChangedItem.PropertyDescriptor.Name;
                var currentValue = e.ChangedItem.Value;                     // After edit value
                var oldValue = e.OldValue;                                  // Before edit value
                // The selected object, not the system view model, is passed as the target, so the
                // recorded action refers to the object that owns the edited property. The last
                // argument is always null here.
                activeSystemViewModel.RecordChangePropertyAction(PropertyGrid.SelectedObject, propertyName, oldValue, currentValue, null);
            }
        }

        /// <summary>
        /// Resolves the system view model in two steps. First it uses the selection itself if it
        /// derives from SystemViewModelBase, then it tries the System property of an
        /// IViewModelContainer. For example, a selected container yields its System and true, while
        /// a selection of any other type yields null and false.
        /// </summary>
        bool TryGetActiveSystemViewModel(out SystemViewModelBase systemViewModel)
        {
            var selected = PropertyGrid.SelectedObject;
            if (selected != null)
            {
                systemViewModel = selected as SystemViewModelBase;
                if (systemViewModel != null)
                    return true;

                var viewModelContainer = selected as IViewModelContainer;
                if (viewModelContainer != null)
                {
                    systemViewModel = viewModelContainer.System;
                    return true;
                }
            }
            systemViewModel = null;
            return false;
        }

        #region Provider class to work around missing site when instantiated on winforms

        /// <summary>
        /// A minimal ISite whose component is the grid and whose container is the grid's own
        /// container. Design mode is off and the name starts as null.
        /// </summary>
        sealed class ServiceProvider : ISite, IServiceProvider
        {
            private  readonly UiService _service;

            public ServiceProvider(PropertyGrid grid)
            {
                _service = new UiService(grid);

                Component = grid;
                Container = grid.Container;
                DesignMode = false;
                Name = null;
            }

            public object GetService(Type serviceType)
            {
                // IUIService is the only service offered, and every other requested type gets
                // null.
                return serviceType == typeof (IUIService) ? _service : null;
            }

            public IComponent Component { get; private set; }
            public IContainer Container { get; private set; }

            public bool DesignMode { get; private set; }
            public string Name { get; set; }
        }

        internal sealed class UiService : IUIService
        {
            private readonly PropertyGrid _propertyGrid;

            public UiService(PropertyGrid grid)
            {
                _propertyGrid = grid;
            }
            bool IUIService.CanShowComponentEditor(Object component)
            {
                return false;
            }

            IWin32Window IUIService.GetDialogOwnerWindow()
            {
                // The grid is the owner window for any dialog requested through this service.
                return _propertyGrid;
            }

            void IUIService.SetUIDirty()
            {
                throw new NotSupportedException();
            }

            bool IUIService.ShowComponentEditor(Object component, IWin32Window parent)
            {
                throw new NotSupportedException();
            }

            DialogResult IUIService.ShowDialog(Form form)
            {
                // Reflection looks for a non-public instance field named details on the requested
                // form. When that field holds a TextBox, its text starts the message, followed by
                // two line breaks and a translated line. Otherwise the message begins directly
                // with the two line breaks.
                var textBoxField = form.GetType().GetField("details", BindingFlags.NonPublic | BindingFlags.Instance);
                var textBox = textBoxField == null ? null : textBoxField.GetValue(form) as TextBox;
                // The requested form is never shown. An error message box with OK and Cancel
                // buttons opens over the grid, and its result is returned in place of the form's
                // result.
                return MessageBox.Show(_propertyGrid,
                    String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "{0}{1}{1}{2}",
                        (textBox == null ? String.Empty : textBox.Text),
                        Environment.NewLine,
                        LanriDor.TSApplication.Instance.translateString(1404)),
                        LanriDor.TSApplication.Instance.translateString(806),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }

            void IUIService.ShowError(String message)
            {
                throw new NotSupportedException();
            }

            void IUIService.ShowError(Exception ex)
            {
                throw new NotSupportedException();
            }

            void IUIService.ShowError(Exception ex, String message)
            {
                throw new NotSupportedException();
            }

            void IUIService.ShowMessage(String message)
            {
                throw new NotSupportedException();
            }

            void IUIService.ShowMessage(String message, String caption)
            {
                throw new NotSupportedException();
            }

            DialogResult IUIService.ShowMessage(String message, String caption, MessageBoxButtons buttons)
            {
                throw new NotSupportedException();
            }

            Boolean IUIService.ShowToolWindow(Guid toolWindow)
            {
                throw new NotSupportedException();
            }

            IDictionary IUIService.Styles
            {
                get { throw new NotSupportedException(); }
            }
        }
        #endregion
    }
}
