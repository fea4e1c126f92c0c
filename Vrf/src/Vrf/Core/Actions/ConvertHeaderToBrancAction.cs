/*
 * Undoable action that mirrors the branch-to-header conversion: it replaces a header with a new
 * pipe branch at the header's location and carries the header's connections over. The branch is
 * built once in the constructor and reused on every redo, and calculations run again after each
 * swap.
 */
using System.Collections.Generic;

namespace Vrf.Core.Actions
{
    internal sealed class ConvertHeaderToBrancAction : SystemModelAction
    {
        private PipeBranchModel PipeBranchModel { get; set; }
        private HeaderModel HeaderModel { get; set; }

        public ConvertHeaderToBrancAction(SystemModel systemModel, HeaderModel headerModel) : base(systemModel)
        {
            PipeBranchModel = new PipeBranchModel(SystemModel) {Location = headerModel.Location};
            HeaderModel = headerModel;
        }

        protected override void DoCore()
        {
            // The header's connections are copied into a list first, so they stay available after
            // DisconnectAll and ConnectAll receives the full set.
            var headerModelConnections = new List<IConnection<IVrfCommunicationModel, IVrfItemModel>>(HeaderModel
                .GetConnections<IVrfCommunicationModel>());

            HeaderModel.DisconnectAll();
            PipeBranchModel.ConnectAll(headerModelConnections);

            SystemModel.AddModel(PipeBranchModel);
            SystemModel.RemoveModel(HeaderModel);

            SystemModel.PerformCalculations();
        }

        protected override void UndoCore()
        {
            var branchConnections = new List<IConnection<IVrfCommunicationModel, IVrfItemModel>>(PipeBranchModel
                .GetConnections<IVrfCommunicationModel>());

            PipeBranchModel.DisconnectAll();
            HeaderModel.ConnectAll(branchConnections);

            SystemModel.RemoveModel(PipeBranchModel);
            SystemModel.AddModel(HeaderModel);

            SystemModel.PerformCalculations();
        }
    }
}
