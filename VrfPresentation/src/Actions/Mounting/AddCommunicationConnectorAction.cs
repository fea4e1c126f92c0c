/*
 * Adds a communication connector to a given system part as an undoable step, and removes it again
 * on undo. Each direction makes its change between SuspendCalculations and ResumeCalculations on
 * the system's model, then calls SwitchActiveSystemIfNeeded. A connector that is not an
 * IProjectConnector gets an id from the system when it is added and hands that id back when it is
 * removed.
 */
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
    internal sealed class AddCommunicationConnectorAction : SystemViewModelAction
    {
        private readonly CommunicationConnectorViewModel _connectorViewModel;
        private readonly SystemViewModel.SystemPart _systemPart;

        public AddCommunicationConnectorAction(SystemViewModel.SystemPart systemPart, CommunicationConnectorViewModel connectorViewModel)
            : base(systemPart.SystemViewModel)
        {
            _systemPart = systemPart;
            _connectorViewModel = connectorViewModel;
        }

        /// <summary>
        /// Narrows the base SystemViewModel to the concrete type, which carries Model, the
        /// connector methods and the id calls used below; the cast throws InvalidCastException if
        /// the base holds another type.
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

        /// <summary>
        /// The connector is added first and its id set second, and both happen inside the suspended
        /// span, so ResumeCalculations runs only after the id is in place.
        /// </summary>
        protected override void DoCore()
        {
            SystemViewModel.Model.SuspendCalculations();
            SystemViewModel.AddCommunicationConnector(_connectorViewModel, SystemPart);
            // Project connectors keep whatever id they already carry; only other connectors are
            // numbered by GetId, keyed by their runtime type.
            if (!(_connectorViewModel is IProjectConnector))
            {
                _connectorViewModel.Id = SystemViewModel.GetId(_connectorViewModel.GetType());
            }
            SystemViewModel.Model.ResumeCalculations();
            SystemViewModel.SwitchActiveSystemIfNeeded(SystemPart, ActiveSchema);
        }

        /// <summary>
        /// Mirrors DoCore in reverse: the connector is removed, then its id is returned with
        /// ReleaseId under the same runtime type that GetId used.
        /// </summary>
        protected override void UndoCore()
        {
            SystemViewModel.Model.SuspendCalculations();
            SystemViewModel.RemoveCommunicationConnector(_connectorViewModel);
            if (!(_connectorViewModel is IProjectConnector))
            {
                SystemViewModel.ReleaseId(_connectorViewModel.GetType(), _connectorViewModel.Id);
            }
            SystemViewModel.Model.ResumeCalculations();
            // This uses ActiveSystemPart from the base action, not the part the connector was
            // added to.
            SystemViewModel.SwitchActiveSystemIfNeeded(ActiveSystemPart, ActiveSchema);
        }

        #endregion
    }
}
