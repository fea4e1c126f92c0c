namespace Vrf.Actions.Input
{
    using System.Windows.Forms;

    /// <summary>
    /// Represents an input data of mouse drag.
    /// </summary>
    public sealed class MouseDragData : MouseInputData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MouseDragData"/> class.
        /// </summary>
        /// <param name="button">The pressed button.</param>
        /// <param name="location">The point at the world coordinates.</param>
        /// <param name="initialLocation">The location where the drag has been started.</param>
        /// <param name="initialDrag">The value indicates whether this is the initial event in the drag sequence.</param>
        public MouseDragData(MouseButtons button, Point2D location, Point2D initialLocation, bool initialDrag = false)
            : base(button, location)
        {
            // The base is given no click count, so Clicks is 0 for drag data.
            _initialLocation = initialLocation;
            // True only on the move that turns a press into a drag; later drag moves and drag ends
            // pass false.
            _initialDrag = initialDrag;
        }

        /// <summary>
        /// Gets the initial drag location.
        /// </summary>
        public Point2D InitialLocation
        {
            get { return _initialLocation; }
        }

        /// <summary>
        /// Gets a value indicating whether this is the initial event in the drag sequence.
        /// </summary>
        public bool InitialDrag
        {
            get { return _initialDrag; }
        }

        private readonly Point2D _initialLocation;
        private readonly bool _initialDrag;
    }
}
