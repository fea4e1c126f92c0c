namespace Vrf.Presentation.Actions
{
    using Actions;
    using ViewModels;

    /// <summary>
    /// Represents base class for actions working with <see cref="IViewModelContainer"/>.
    /// </summary>
    public abstract class ViewModelCollectionAction : SystemViewModelAction
    {
        /// <summary>
        /// The handle mode is captured at construction and decides whether the view switch happens
        /// in both Do and Undo.
        /// </summary>
        private readonly IViewModelContainer _viewModelContainer;
        private readonly WireGroupManager.Mode _handleMode;
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewModelCollectionAction"/> class.
        /// </summary>
        /// <param name="systemViewModel">System associated with the action.</param>
        /// <param name="viewModelContainer">Model dealing with the action.</param>
        protected ViewModelCollectionAction(SystemViewModelBase systemViewModel, IViewModelContainer viewModelContainer)
            : base(systemViewModel)
        {
            _viewModelContainer = viewModelContainer;
            // Without a project, the mode defaults to Normal, so the view is still restored.
            _handleMode = systemViewModel.Project != null ? systemViewModel.Project.GroupManager.HandleMode : WireGroupManager.Mode.Normal;
            
        }

        protected abstract void InternalDo();
        protected abstract void InternalUndo();
        /// <summary>
        /// Sealed so every derived action runs its edit with calculations suspended and resumes
        /// them afterwards. If InternalDo throws, calculations are not resumed.
        /// </summary>
        protected sealed override void DoCore()
        {
            SystemViewModel.Model.SuspendCalculations();
            InternalDo();
            SystemViewModel.Model.ResumeCalculations();
            // In any mode other than Normal, the active view is left as it is after the edit.
            if (_handleMode == WireGroupManager.Mode.Normal)
            SystemViewModel.SwitchActiveSystemIfNeeded(ActiveSystemPart, ActiveSchema);
        }

        protected sealed override void UndoCore()
        {
            // Undo follows the same suspend, edit, resume and restore sequence as Do.
            SystemViewModel.Model.SuspendCalculations();
            InternalUndo();
            SystemViewModel.Model.ResumeCalculations();
             if (_handleMode == WireGroupManager.Mode.Normal)
            SystemViewModel.SwitchActiveSystemIfNeeded(ActiveSystemPart, ActiveSchema);
        }

        /// <summary>
        /// Gets associated <see cref="IViewModelContainer"/>
        /// </summary>
        protected IViewModelContainer ViewModelContainer { get { return _viewModelContainer; } }
    }
}
