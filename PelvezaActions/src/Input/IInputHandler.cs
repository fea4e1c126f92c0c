namespace Vrf.Actions.Input
{
    using System.Windows.Forms;

    /// <summary>
    /// Handles the mouse input that <see cref="InputManager"/> has processed.
    /// </summary>
    public interface IInputHandler
    {
        /// <summary>
        /// Handles a mouse move with no button pressed.
        /// </summary>
        /// <param name="mouseLocation">The point at the world coordinates.</param>
        /// <param name="viewport">The viewport the event occurred in.</param>
        /// <returns>true if the input was handled; otherwise, false.</returns>
        bool MouseMove(Point2D mouseLocation, IViewport viewport);

        /// <summary>
        /// Handles a mouse button press.
        /// </summary>
        bool MouseDown(MouseInputData mouseArgs, IViewport viewport);

        /// <summary>
        /// Handles a mouse button release that ends a press without a drag.
        /// </summary>
        bool MouseClick(MouseInputData mouseArgs, IViewport viewport);

        /// <summary>
        /// Handles a mouse move with the pressed button held.
        /// </summary>
        bool MouseDrag(MouseDragData mouseArgs, IViewport viewport);

        /// <summary>
        /// Handles a mouse button release that ends a drag.
        /// </summary>
        bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport);

        /// <summary>
        /// Handles a drag canceled before its button was released.
        /// </summary>
        /// <param name="mouseButton">The button of the canceled drag.</param>
        bool MouseDragCanceled(MouseButtons mouseButton);
    }
}
