/*
 * Replaces a header with a new pipe branch at the header's location and moves every communication
 * endpoint attached to the header onto the branch. Undo moves the endpoints back and restores the
 * header. The base class runs both directions between suspending and resuming the system model's
 * calculations.
 */
using System.Linq;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.Actions
{
    internal sealed class ConvertHeaderToBrancAction : ViewModelCollectionAction
    {
        private readonly PipeBranchViewModel _pipeBranch;
        private readonly HeaderViewModel _header;

        public ConvertHeaderToBrancAction(SystemViewModel system, HeaderViewModel header)
            : base(system, system)
        {
            // The branch is built once here with a fresh model, so redo after undo reuses the same
            // instance that PipeBranch exposes.
            _pipeBranch = new PipeBranchViewModel(new Vrf.Core.PipeBranchModel()) { Location = header.Location };
            _header = header;
        }

        internal PipeBranchViewModel PipeBranch { get { return _pipeBranch; } }

        protected override void InternalDo()
        {
            ViewModelContainer.AddViewModel(_pipeBranch);
            // The list is materialized before DisconnectAll, so the endpoints are still known once
            // the header has let go of them.
            var communications = _header.GetEndPoints<CommunicationViewModel>().ToList();
            _header.DisconnectAll();
            _pipeBranch.ConnectAll(communications.Cast<IEndPoint<CommunicationViewModelBase, ItemViewModelBase>>());

            ViewModelContainer.RemoveViewModel(_header);
            SystemViewModel.Model.PerformCalculations();
        }

        protected override void InternalUndo()
        {
            ViewModelContainer.AddViewModel(_header);
            // Undo takes the same snapshot-then-disconnect steps in the other direction.
            var communications = _pipeBranch.GetEndPoints<CommunicationViewModel>().ToList();
            _pipeBranch.DisconnectAll();
            _header.ConnectAll(communications.Cast<IEndPoint<CommunicationViewModelBase, ItemViewModelBase>>());


            ViewModelContainer.RemoveViewModel(_pipeBranch);
            SystemViewModel.Model.PerformCalculations();
        }
    }
}
