using Vrf.Actions;
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Actions
{
    /// <summary>
    /// Represents changing a room.
    /// </summary>
    public sealed class ProjectRoomAction : ActionBase
    {
        private readonly IIndoorViewModel _target;
        private readonly RoomViewModel _from;
        private readonly RoomViewModel _to;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectRoomAction"/> class.
        /// </summary>
        /// <param name="target">Target object.</param>
        /// <param name="room">New room.</param>
        public ProjectRoomAction(IIndoorViewModel target, RoomViewModel room)
        {
            _target = target;
            // The previous room is captured at construction, so undo restores the room the target
            // had when the action was created.
            _from = target.Room;
            _to = room;
        }

        protected override void DoCore()
        {
            // The new room is assigned only if it belongs to the project or to the target's
            // system, or if it is null, which clears the room. Otherwise Do changes nothing, but
            // Undo still writes _from.
            if (_target.System.Project.Rooms.Contains(_to) || _target.System.Rooms.Contains(_to) || _to == null)
            {
                _target.Room = _to;
            }
        }

        protected override void UndoCore()
        {
            _target.Room = _from;
        }
    }
}
