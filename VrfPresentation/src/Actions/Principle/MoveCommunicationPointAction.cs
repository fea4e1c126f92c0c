/*
 * Undoable action that places a communication point at a fixed end location, and restores a fixed
 * start location on undo.
 */
using System.Drawing;
using Vrf.Actions;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.Actions.Principle
{
    internal sealed class MoveCommunicationPointAction : ActionBase
    {
        private readonly CommunicationPointViewModel _target;
        private readonly Point _startLocation;
        private readonly Point _endLocation;

        public MoveCommunicationPointAction(CommunicationPointViewModel target, Point startLocation, Point endLocation)
        {
            _target = target;
            _startLocation = startLocation;
            _endLocation = endLocation;
        }

        protected override void DoCore()
        {
            // An absolute location is assigned rather than an offset, so every redo puts the point
            // in the same place whatever its location was before.
            _target.Location = _endLocation;
        }

        protected override void UndoCore()
        {
            _target.Location = _startLocation;
        }
    }
}
