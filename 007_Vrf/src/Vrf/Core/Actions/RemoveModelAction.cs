namespace Vrf.Core.Actions
{
    /// <summary>
    /// Suspends calculations around the add or remove so that they are resumed once afterwards.
    /// </summary>
    public class RemoveModelAction : SystemModelAction
    {
        private readonly SystemElementModel _model;

        public RemoveModelAction(SystemModel systemModel, SystemElementModel model) : base(systemModel)
        {
            _model = model;
        }

        protected SystemElementModel Model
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
