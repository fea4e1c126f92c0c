/*
 * Undoable removal of one model from the system, with each remove and each re-add bracketed by
 * SuspendCalculations and ResumeCalculations.
 */
namespace Vrf.Core.Actions
{
    public class RemoveModelAction : SystemModelAction
    {
        private readonly IVrfModel _model;

        public RemoveModelAction(SystemModel systemModel, IVrfModel model) : base(systemModel)
        {
            _model = model;
        }

        /// <summary>
        /// Exposed to subclasses, which may hide it with a narrower cast, as the communication
        /// removal does.
        /// </summary>
        protected IVrfModel Model
        {
            get { return _model; }
        }

        protected override void DoCore()
        {
            SystemModel.SuspendCalculations();
            SystemModel.RemoveModel(Model);
            SystemModel.ResumeCalculations();
        }

        protected override void UndoCore()
        {
            SystemModel.SuspendCalculations();
            SystemModel.AddModel(Model);
            SystemModel.ResumeCalculations();
        }
    }
}
