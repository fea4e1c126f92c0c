/*
 * Replaces a pipe branch with a header at the same location while keeping its connections, and
 * reverses that on undo. Each direction adds the new element, copies the old element's end points,
 * disconnects the old one, connects them all to the new one, removes the old element and
 * recalculates the system model.
 */
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.Actions
{
    internal sealed class ConvertBranchToHeaderAction : ViewModelCollectionAction
    {
        private readonly PipeBranchViewModel _pipeBranch;
        private readonly HeaderViewModel _header;

        public ConvertBranchToHeaderAction(SystemViewModel systemViewModel, PipeBranchViewModel pipeBranchViewModel)
            : base(systemViewModel, systemViewModel)
        {
            _pipeBranch = pipeBranchViewModel;
            // The header is created once, so every do and undo works with the same instance
            // exposed by Header.
            _header = new HeaderViewModel(new HeaderModel()){Location = pipeBranchViewModel.Location};
        }

        internal HeaderViewModel Header { get { return _header; } }

        protected override void InternalDo()
        {
            ViewModelContainer.AddViewModel(_header);

            // ToList takes the end points before DisconnectAll runs, so the header receives the
            // connections the branch had.
            var ends = _pipeBranch.GetEndPoints<CommunicationViewModel>().ToList();

            _pipeBranch.DisconnectAll();

            _header.ConnectAll(ends.Cast<IEndPoint<ViewModels.CommunicationViewModelBase, ViewModels.ItemViewModelBase>>());

            ViewModelContainer.RemoveViewModel(_pipeBranch);

            SystemViewModel.Model.PerformCalculations();
        }

        protected override void InternalUndo()
        {
            ViewModelContainer.AddViewModel(_pipeBranch);

            var ends = _header.GetEndPoints<CommunicationViewModel>().ToList();

            _header.DisconnectAll();

            _pipeBranch.ConnectAll(ends.Cast<IEndPoint<ViewModels.CommunicationViewModelBase, ViewModels.ItemViewModelBase>>());

            ViewModelContainer.RemoveViewModel(_header);

            SystemViewModel.Model.PerformCalculations();
        }
    }
}
