/*
 * Undoable action that adds one model to the SystemModel in DoCore and removes that same model in
 * UndoCore, each step wrapped in SuspendCalculations and ResumeCalculations.
 */
using Vrf.Core;

namespace Vrf.Core.Actions {
	public class AddModelAction:SystemModelAction {
		private readonly IVrfModel _model;

		public AddModelAction(SystemModel systemModel,IVrfModel model) : base(systemModel) {
			_model=model;
		}

		protected override void DoCore() {
			SystemModel.SuspendCalculations();
			SystemModel.AddModel(_model);
			SystemModel.ResumeCalculations();
		}

		protected override void UndoCore() {
			SystemModel.SuspendCalculations();
			SystemModel.RemoveModel(_model);
			SystemModel.ResumeCalculations();
		}
	}
}
