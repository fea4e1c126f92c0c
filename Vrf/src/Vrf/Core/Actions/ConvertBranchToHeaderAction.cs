/*
 * Undoable action that swaps a pipe branch for a header at the same location and moves every
 * connection across. The header is created once in the constructor, so each redo and undo
 * exchanges the same two instances, and both directions rerun the system calculations after the
 * swap.
 */
using System.Collections.Generic;

namespace Vrf.Core.Actions
{
    internal sealed class ConvertBranchToHeaderAction : SystemModelAction
    {
        private PipeBranchModel PipeBranchModel { get; set;}
        private HeaderModel HeaderModel { get; set;}

        public ConvertBranchToHeaderAction(SystemModel systemModel, PipeBranchModel pipeBranchModel) : base(systemModel)
        {
            PipeBranchModel = pipeBranchModel;
            HeaderModel = new HeaderModel(SystemModel) {Location = pipeBranchModel.Location};
        }

        protected override void DoCore()
        {
            // The connections are copied into a new list before DisconnectAll, so the set handed
            // to the header is fixed before the branch drops it.
            var branchConnections = new List<IConnection<IVrfCommunicationModel, IVrfItemModel>>(PipeBranchModel.GetConnections<IVrfCommunicationModel>());

            PipeBranchModel.DisconnectAll();
            HeaderModel.ConnectAll(branchConnections);

            SystemModel.RemoveModel(PipeBranchModel);
            SystemModel.AddModel(HeaderModel);

            SystemModel.PerformCalculations();
        }

        protected override void UndoCore()
        {
            var headerConnections = new List<IConnection<IVrfCommunicationModel, IVrfItemModel>>(HeaderModel.GetConnections<IVrfCommunicationModel>());

            HeaderModel.DisconnectAll();
            PipeBranchModel.ConnectAll(headerConnections);

            SystemModel.AddModel(PipeBranchModel);
            SystemModel.RemoveModel(HeaderModel);

            SystemModel.PerformCalculations();
        }
    }
}
