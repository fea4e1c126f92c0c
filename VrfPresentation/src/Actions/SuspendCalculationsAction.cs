/*
 * Undoable action that suspends the system model's calculations. Undo resumes them, the exact
 * inverse of ResumeCalculationsAction.
 */
namespace Vrf.Presentation.Actions
{
    using ViewModels;

    internal sealed class SuspendCalculationsAction : SystemViewModelAction
    {
        public SuspendCalculationsAction(SystemViewModelBase system)
            : base(system)
        {
        }

        protected override void DoCore()
        {
            SystemViewModel.Model.SuspendCalculations();
        }

        protected override void UndoCore()
        {
            SystemViewModel.Model.ResumeCalculations();
        }
    }
}
