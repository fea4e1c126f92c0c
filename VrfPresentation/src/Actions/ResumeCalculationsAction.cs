/*
 * Undoable action that resumes the system model's calculations. Undo suspends them again, the
 * exact inverse of SuspendCalculationsAction.
 */
namespace Vrf.Presentation.Actions
{
    using ViewModels;

    internal sealed class ResumeCalculationsAction : SystemViewModelAction
    {
        public ResumeCalculationsAction(SystemViewModelBase system)
            : base(system)
        {
        }

        protected override void DoCore()
        {
            SystemViewModel.Model.ResumeCalculations();
        }

        protected override void UndoCore()
        {
            SystemViewModel.Model.SuspendCalculations();
        }
    }
}
