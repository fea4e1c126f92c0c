namespace Vrf.Presentation.Actions
{
    using Vrf.Actions;

    /// <summary>
    /// Represents movement of the target.
    /// </summary>
    public sealed class MoveAction : ActionBase
    {
        private readonly IMovable _movable;
        private Size2D _offset;

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveAction"/> class.
        /// </summary>
        /// <param name="movable">Target object.</param>
        /// <param name="offset">Offset.</param>
        public MoveAction(IMovable movable, Size2D offset)
        {
            _movable = movable;
            _offset = offset;
        }

        /// <summary>
        /// Merges the move action with a next action.
        /// </summary>
        /// <param name="nextAction">Next action.</param>
        /// <returns>True if merge successfull, otheriwse false.</returns>
        public override bool Merge(IAction nextAction)
        {
            // Consecutive moves of the same object merge into one undo step.
            var moveAction = nextAction as MoveAction;
            if (moveAction != null && _movable == moveAction._movable)
            {
                // The next move is applied here at once, because the merged action is not executed
                // again; its offset is then added so that undo reverses the total.
                _movable.Move(moveAction._offset);
                // Example: offsets (2, 0) and (3, 1) merge to (5, 1), and undo moves the object by
                // (-5, -1).
                _offset += moveAction._offset;
                return true;
            }
            return false;
        }

        protected override void DoCore()
        {
            _movable.Move(_offset);
        }

        protected override void UndoCore()
        {
            // Subtracting from the empty size negates the accumulated offset.
            _movable.Move(Size2D.Empty - _offset);
        }

    }

}
