/*
 * Undoable step whose Do resumes system calculations and whose Undo suspends them again, restoring
 * the earlier state.
 */
namespace Vrf.Core.Actions
{
    public sealed class ResumeCalculationsAction : SystemModelAction
    {
        public ResumeCalculationsAction(SystemModel systemModel) : base(systemModel)
        {
        }

        protected override void DoCore()
        {
            SystemModel.ResumeCalculations();
        }

        protected override void UndoCore()
        {
            SystemModel.SuspendCalculations();
        }
    }
}
