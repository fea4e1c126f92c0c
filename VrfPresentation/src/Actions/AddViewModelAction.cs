/*
 * Adds one system element view model as a reversible step; the do and undo hooks add and remove
 * the same element instance through the container inherited from ViewModelCollectionAction.
 */
namespace Vrf.Presentation.Actions
{
    using ViewModels;

    internal sealed class AddViewModelAction : ViewModelCollectionAction
    {
        private readonly SystemElementViewModel _elementViewModel;

        public AddViewModelAction(SystemViewModelBase systemModel, IViewModelContainer viewModelContainer, SystemElementViewModel elementViewModel)
            : base(systemModel, viewModelContainer)
        {
            _elementViewModel = elementViewModel;
        }

        protected override void InternalDo()
        {
            ViewModelContainer.AddViewModel(_elementViewModel);
        }

        protected override void InternalUndo()
        {
            ViewModelContainer.RemoveViewModel(_elementViewModel);
        }
    }
}
