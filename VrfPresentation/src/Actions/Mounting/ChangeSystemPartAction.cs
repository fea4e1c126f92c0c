/*
 * Moves a system element from one system part to another as an undoable step. A communication
 * connector is moved with the parts' own RemoveConnector and AddConnector calls, while any other
 * element goes through ChangeSystemPart on the part it currently sits in. Undo takes the same path
 * with the two parts swapped.
 */
using Vrf.Actions;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
namespace Vrf.Presentation.Actions.Mounting
{
    internal sealed class ChangeSystemPartAction : ActionBase
    {
        private readonly SystemElementViewModel _target;
        private readonly SystemViewModel.SystemPart _fromSystemPart;
        private readonly SystemViewModel.SystemPart _toSystemPart;

        public ChangeSystemPartAction(SystemElementViewModel target, SystemViewModel.SystemPart fromSystemPart, SystemViewModel.SystemPart toSystemPart)
        {
            _target = target;
            _fromSystemPart = fromSystemPart;
            _toSystemPart = toSystemPart;
        }

        #region Overrides of ActionBase

        protected override void DoCore()
        {
            // For a connector, removal from the source part comes before the add to the target
            // part.
            var connector = _target as CommunicationConnectorViewModel;
            if (connector != null)
            {
                _fromSystemPart.RemoveConnector(connector);
                _toSystemPart.AddConnector(connector);
            }
            else
            {
                _fromSystemPart.ChangeSystemPart(_target, _toSystemPart);
            }
        }

        protected override void UndoCore()
        {
            var connector = _target as CommunicationConnectorViewModel;
            if (connector != null)
            {
                _toSystemPart.RemoveConnector(connector);
                _fromSystemPart.AddConnector(connector);
            }
            else
            {
                // Undo calls ChangeSystemPart on the target part, because that is where DoCore
                // left the element.
                _toSystemPart.ChangeSystemPart(_target, _fromSystemPart);
            }
        }
        #endregion
    }
}
