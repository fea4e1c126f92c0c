/*
 * Wraps adding one drawing element view model to a container as an undoable action: the do step
 * adds the element and the undo step removes that same instance again.
 */
using Vrf.Actions;
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Actions
{
    internal sealed class AddDrawingElementViewModelAction : ActionBase
    {
        private readonly IViewModelContainer _container;
        private readonly DrawingElementViewModel _drawingElementViewModel;

        /// <summary>
        /// The element is held by reference, so undo removes exactly the instance that was added.
        /// </summary>
        public AddDrawingElementViewModelAction(IViewModelContainer container, DrawingElementViewModel model)
        {
            _drawingElementViewModel = model;
            _container = container;
        }

        protected override void DoCore()
        {
            _container.AddDrawingElementViewModel(_drawingElementViewModel);
        }

        protected override void UndoCore()
        {
            _container.RemoveDrawingElementViewModel(_drawingElementViewModel);
        }
    }
}
