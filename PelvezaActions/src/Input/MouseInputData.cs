namespace Vrf.Actions.Input
{
    using System.Windows.Forms;

    /// <summary>
    /// Represents an input data of mouse control.
    /// </summary>
    public class MouseInputData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MouseInputData"/> class.
        /// </summary>
        /// <param name="button">The pressed button.</param>
        /// <param name="location">The point at the world coordinates.</param>
        /// <param name="clicks">The number of clicks.</param>
        public MouseInputData(MouseButtons button, Point2D location, int clicks = 0)
        {
            _button = button;
            _location = location;
            // Clicks defaults to 0, as used for drag data; for a press it is 1 on a single click
            // and 2 on a double click.
            _clicks = clicks;
        }

        /// <summary>
        /// Gets the pressed button.
        /// </summary>
        public MouseButtons Button
        {
            get { return _button; }
        }

        /// <summary>
        /// Gets the point at the world coordinates.
        /// </summary>
        public Point2D Location
        {
            get { return _location; }
        }

        /// <summary>
        /// Gets the count of clicks.
        /// </summary>
        public int Clicks
        {
            get { return _clicks; }
        }

        private readonly MouseButtons _button;
        private readonly Point2D _location;
        private readonly int _clicks;
    }
}
