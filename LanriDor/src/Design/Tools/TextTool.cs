/*
 * Moves a text label by left-button drag, letting the control-point handling of the generic base
 * class try each event first. The first drag event records the start location and the grab offset,
 * and every drag event sets the view model's location to the cursor plus that offset. Ending the
 * drag records one move from the start to the final location on the system; cancelling puts the
 * label back at the start location.
 */
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using LanriDor.Design.Visuals;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Drags a text label; the move is shown live and recorded as one undo step when the drag ends.
    /// </summary>
    internal sealed class TextTool : VrfTool<Text>
    {
        private Point2D _startLocation;
        private Size2D _offset;

        public TextTool(VrfDrawing drawing, Text target)
            : base(drawing, target)
        {
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            // If the base class handled the drag for a control point, the label is left where it
            // is.
            if (base.MouseDrag(mouseArgs, viewport) || mouseArgs.Button != MouseButtons.Left)
            {
                return false;
            }

            var viewModel = Target.ViewModel;
            if (mouseArgs.InitialDrag)
            {
                // The grab offset keeps the text where it was picked instead of jumping its
                // location onto the cursor.
                _startLocation = viewModel.Location;
                // Example: text at (10,5) grabbed at (12,6) gives offset (-2,-1), so a cursor at
                // (20,10) places it at (18,9).
                _offset = new Size2D(viewModel.Location.X - mouseArgs.InitialLocation.X, viewModel.Location.Y - mouseArgs.InitialLocation.Y);
            }

            viewModel.Location = new Point2D(mouseArgs.Location.X + _offset.Width, mouseArgs.Location.Y + _offset.Height);
            Drawing.Refresh();
            return true;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (base.MouseEndDrag(mouseArgs, viewport) || mouseArgs.Button != MouseButtons.Left)
            {
                return false;
            }

            // Computed from the drop location with the offset taken at the first drag event.
            var endLocation = new Point2D(mouseArgs.Location.X + _offset.Width, mouseArgs.Location.Y + _offset.Height);
            Drawing.System.RecordMoveAction(Target.ViewModel, _startLocation, endLocation);
            Drawing.Refresh();
            return true;
        }

        public override bool MouseDragCanceled(MouseButtons mouseButton)
        {
            if (mouseButton != MouseButtons.Left)
            {
                return false;
            }

            // Restores the location saved at the first drag event; nothing is recorded for undo.
            Target.ViewModel.Location = _startLocation;
            Drawing.Refresh();
            return true;
        }
    }
}
