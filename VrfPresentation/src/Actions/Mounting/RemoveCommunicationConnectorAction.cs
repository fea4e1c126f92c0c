/*
 * Removes a communication connector from its system part as an undoable step, and adds it back on
 * undo. Each direction runs between SuspendCalculations and ResumeCalculations on the system's
 * model, then calls SwitchActiveSystemIfNeeded with the stored part. For a connector that is not
 * an IProjectConnector, the id is released on removal and locked again on restore.
 */
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
    internal sealed class RemoveCommunicationConnectorAction : SystemViewModelAction
    {
        private readonly CommunicationConnectorViewModel _connectorViewModel;
        private readonly SystemViewModel.SystemPart _systemPart;
        private readonly string _id;

        public RemoveCommunicationConnectorAction(SystemViewModel.SystemPart systemPart, CommunicationConnectorViewModel connectorViewModel)
            : base(systemPart.SystemViewModel)
        {
            _connectorViewModel = connectorViewModel;
            // The id is copied at construction, and both ReleaseId and LockId use this stored
            // value rather than the connector's Id at the time of the call.
            _id = _connectorViewModel.Id;
            _systemPart = systemPart;
        }

        /// <summary>
        /// Narrows the base SystemViewModel to the concrete type; the cast throws
        /// InvalidCastException if the base holds another type.
        /// </summary>
        public SystemViewModel SystemViewModel
        {
            get { return (SystemViewModel)base.SystemViewModel; }
        }

        public SystemViewModel.SystemPart SystemPart
        {
            get { return _systemPart; }
        }

        #region Overrides of SystemViewModelAction

        protected override void DoCore()
        {
            SystemViewModel.Model.SuspendCalculations();
            SystemViewModel.RemoveCommunicationConnector(_connectorViewModel);
            if (!(_connectorViewModel is IProjectConnector))
            {
                SystemViewModel.ReleaseId(_connectorViewModel.GetType(), _id);
            }
            SystemViewModel.Model.ResumeCalculations();
            SystemViewModel.SwitchActiveSystemIfNeeded(SystemPart, ActiveSchema);
        }

        protected override void UndoCore()
        {
            SystemViewModel.Model.SuspendCalculations();
            SystemViewModel.AddCommunicationConnector(_connectorViewModel, SystemPart);
            if (!(_connectorViewModel is IProjectConnector))
            {
                // LockId reclaims the earlier id instead of drawing a new one, so the restored
                // connector keeps its number.
                SystemViewModel.LockId(_connectorViewModel.GetType(), _id);
            }
            SystemViewModel.Model.ResumeCalculations();
            SystemViewModel.SwitchActiveSystemIfNeeded(SystemPart, ActiveSchema);
        }

        #endregion
    }
}
