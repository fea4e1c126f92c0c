/*
 * Undoable move of one communication point. Both locations are fixed at construction, Do writes
 * the end location and Undo writes the start location, and the point's Location setter tells its
 * owning communication only when the value really changes.
 */
namespace Vrf.Core.Actions
{
    public sealed class MoveCommunicationPointAction : SystemModelAction
    {
        private readonly CommunicationPointModel _target;
        private readonly Point2D _startLocation;
        private readonly Point2D _endLocation;

        public MoveCommunicationPointAction(SystemModel systemModel, CommunicationPointModel target, Point2D startLocation, Point2D endLocation) : base(systemModel)
        {
            _target = target;
            _startLocation = startLocation;
            _endLocation = endLocation;
        }

        protected override void DoCore()
        {
            _target.Location = _endLocation;
        }

        protected override void UndoCore()
        {
            _target.Location = _startLocation;
        }
    }
}
