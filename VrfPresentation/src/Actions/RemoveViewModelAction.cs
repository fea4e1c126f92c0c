/*
 * Undoable removal of one system element from a view model container; undo adds the same instance
 * back.
 */
namespace Vrf.Presentation.Actions
{
    using ViewModels;

    /// <summary>
    /// Represents a removing of a <see cref="SystemElementViewModel"/>. 
    /// </summary>
    internal class RemoveViewModelAction : ViewModelCollectionAction
    {
        private readonly SystemElementViewModel _elementViewModel;

        public RemoveViewModelAction(
            SystemViewModelBase systemModel,
            IViewModelContainer viewModelContainer,
            SystemElementViewModel elementViewModel)
            : base(systemModel, viewModelContainer)
        {
            _elementViewModel = elementViewModel;
        }

        protected SystemElementViewModel ElementViewModel { get { return _elementViewModel; } }

        /// <summary>
        /// This runs inside the base class's DoCore, between suspending and resuming the system
        /// model's calculations. After that, the active system is switched back when the handle
        /// mode is Normal.
        /// </summary>
        protected override void InternalDo()
        {
            ViewModelContainer.RemoveViewModel(ElementViewModel);
        }

        protected override void InternalUndo()
        {
            ViewModelContainer.AddViewModel(ElementViewModel);
        }
    }
}
