/*
 * Undoable action that removes a drawing element from a view model container and adds the same
 * instance back on undo.
 */
namespace Vrf.Presentation.Actions
{
    using Vrf.Actions;
    using ViewModels;

    internal sealed class RemoveDrawingElementViewModelAction : ActionBase
    {
        private readonly DrawingElementViewModel _drawingElementViewModel;
        private readonly IViewModelContainer _container;

        public RemoveDrawingElementViewModelAction(
            IViewModelContainer container,
            DrawingElementViewModel model)
        {
            _drawingElementViewModel = model;
            _container = container;
        }

        protected override void DoCore()
        {
            // This goes through the container's drawing-element methods rather than
            // RemoveViewModel, and does not suspend calculations or switch the active system.
            _container.RemoveDrawingElementViewModel(_drawingElementViewModel);
        }

        protected override void UndoCore()
        {
            _container.AddDrawingElementViewModel(_drawingElementViewModel);
        }

    }
}
