namespace Vrf.Presentation.Actions
{
    using Vrf.Actions;

    /// <summary>
    /// Represents change of the target's position.
    /// </summary>
    internal sealed class MoveFromToAction : ActionBase
    {
        private readonly IMovable _target;
        private readonly Point2D _from;
        private readonly Point2D _to;

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveFromToAction"/> class.
        /// </summary>
        /// <param name="target">Moved object.</param>
        /// <param name="from">Start position.</param>
        /// <param name="to">End position.</param>
        public MoveFromToAction(IMovable target, Point2D from, Point2D to)
        {
            _target = target;
            _from = from;
            _to = to;
        }

        /// <summary>
        /// The offset is computed from the current location, so the target ends at the absolute
        /// point _to wherever it was moved in between.
        /// </summary>
        protected override void DoCore()
        {
            // Example: with the target at (3, 4) and _to at (10, 4), the move is by (7, 0).
            _target.Move(new Size2D(_to.X - _target.Location.X, _to.Y - _target.Location.Y));
        }

        protected override void UndoCore()
        {
            // Returns the target to the absolute _from point rather than reversing a stored
            // offset.
            _target.Move(new Size2D(_from.X - _target.Location.X, _from.Y - _target.Location.Y));
        }
    }
}
