/*
 * Undoable action that suspends the system model's calculations when done and resumes them when
 * undone.
 */
using Vrf.Actions;

namespace Vrf.Core.Actions
{
    public sealed class SuspendCalculationsAction : SystemModelAction
    {
        public SuspendCalculationsAction(SystemModel systemModel) : base(systemModel)
        { }

        protected override void DoCore()
        {
            SystemModel.SuspendCalculations();
        }

        protected override void UndoCore()
        {
            SystemModel.ResumeCalculations();
        }
    }
}
