/*
 * Wraps deleting a communication point in an undoable action: DoCore removes the point, UndoCore
 * puts it back, and both then rerun the model calculations and the active-system check on the same
 * inherited state.
 */
using Vrf.Actions;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
    public sealed class DeletePointAction : PointAction
    {
        public DeletePointAction(CommunicationViewModel visual, CommunicationPointViewModel point) : base(visual, point)
        {
        }

        protected override void DoCore()
        {
            DeletePoint();
            CommunicationVisual.System.Model.PerformCalculations();
            // The recalculation above runs first, and _currentSystemPart and _activeSchema are
            // inherited fields, not set in this class.
            CommunicationVisual.System.SwitchActiveSystemIfNeeded(_currentSystemPart, _activeSchema);
        }

        protected override void UndoCore()
        {
            InsertPoint();
            CommunicationVisual.System.Model.PerformCalculations();
            CommunicationVisual.System.SwitchActiveSystemIfNeeded(_currentSystemPart, _activeSchema);
        }
    }
}
