/*
 * Implements click and frame selection over a drawing's view models. MouseDown picks the mode: a
 * press on a visual updates the selection and records SelectedVisual, while a press on empty space
 * starts a frame held in _frameStart and _frameEnd. MouseDrag grows that frame and DoRender draws
 * it dashed in screen space. MouseEndDrag selects each visual lying wholly inside it on visible,
 * unlocked, non-DXF layers. A cancelled drag or a new press discards the frame, so a non-null
 * _frameStart is what marks a frame in progress.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Presentation.ViewModels;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.DxfVisuals;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Default tool of a drawing: a press selects the visual under the cursor (Ctrl toggles it),
    /// a drag from empty space selects the visuals inside the dragged frame. Moving the selection
    /// is left to the derived tools.
    /// </summary>
    public abstract class SelectToolBase : VrfTool
    {
        /// <summary>
        /// Null whenever no frame drag is in progress; the drag handlers and DoRender test it
        /// before using the frame.
        /// </summary>
        private Point2D? _frameStart;
        /// <summary>
        /// Only meaningful while _frameStart has a value.
        /// </summary>
        private Point2D _frameEnd;

        protected SelectToolBase(Drawing drawing)
            : base(drawing)
        {
        }

        /// <summary>
        /// The visual the last press landed on, or null when it landed on empty space.
        /// </summary>
        protected VrfVisual SelectedVisual { get; private set; }

        protected IEnumerable<DrawingElementViewModel> ViewModels
        {
            // Read from the container on every access, so it reflects changes made by presses and
            // frames.
            get { return Drawing.ViewModelContainer.SelectedItems; }
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // Claims every world point, whether or not anything lies under it.
            return true;
        }

        public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button != MouseButtons.Left)
            {
                return false;
            }

            DrawingElementViewModel viewModel;
            var visual = Drawing.VisualFromPoint(mouseArgs.Location, viewport, out viewModel) as VrfVisual;
            // Control.ModifierKeys reads the live keyboard state at the moment of the press, not
            // state carried in mouseArgs.
            bool toggle = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            // Clears any earlier frame, so a press on a visual never continues it.
            _frameStart = null;

            if (visual != null)
            {
                if (toggle)
                {
                    viewModel.Selected = !viewModel.Selected;
                }
                else if (!viewModel.Selected)
                {
                    // A press on an item already in the selection keeps the selection, so the
                    // whole selection can be dragged.
                    Drawing.ViewModelContainer.ClearSelectedItems();
                    viewModel.Selected = true;
                }

                // After a Ctrl press that deselected the item, SelectedVisual becomes null, so no
                // drag of it follows.
                SelectedVisual = viewModel.Selected ? visual : null;
            }
            else
            {
                // Without Ctrl, a press on empty space drops the selection; with Ctrl the frame
                // adds to the existing selection.
                if (!toggle)
                {
                    Drawing.ViewModelContainer.ClearSelectedItems();
                }

                SelectedVisual = null;
                _frameStart = mouseArgs.Location;
                _frameEnd = mouseArgs.Location;
            }

            Drawing.Refresh();
            return true;
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button != MouseButtons.Left)
            {
                return false;
            }

            // A drag that began on a visual is left to derived tools; only a frame drag updates
            // the rectangle.
            if (SelectedVisual == null && _frameStart.HasValue)
            {
                _frameEnd = mouseArgs.Location;
                Drawing.Refresh();
            }

            return true;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button != MouseButtons.Left)
            {
                return false;
            }

            if (SelectedVisual == null && _frameStart.HasValue)
            {
                // The final frame uses the drop location rather than _frameEnd, so it ends where
                // the button was released.
                var frame = GetFrame(_frameStart.Value, mouseArgs.Location);
                _frameStart = null;

                // Frame selection only adds items; items outside the frame keep whatever selection
                // state they had.
                foreach (var layer in Drawing.Layers.Where(layer => layer.Visible && !layer.Locked && !(layer is DxfLayer)))
                {
                    // Contains on the bounding box means a visual only partly inside the frame is
                    // not selected; ToList materialises the matches before their flags change.
                    foreach (var visual in layer.Visuals.OfType<VrfVisual>().Where(visual => frame.Contains(visual.BoundingBox)).ToList())
                    {
                        visual.ViewModel.Selected = true;
                    }
                }

                Drawing.Refresh();
            }

            return true;
        }

        public override bool MouseDragCanceled(MouseButtons mouseButton)
        {
            if (_frameStart.HasValue)
            {
                _frameStart = null;
                Drawing.Refresh();
            }

            // The frame is dropped for any button, but the cancel is reported as handled only for
            // the left one.
            return mouseButton == MouseButtons.Left;
        }

        protected override void DoRender(Graphics g, IViewport viewport)
        {
            if (!_frameStart.HasValue)
            {
                return;
            }

            // The frame is kept in world coordinates and converted here; GetFrame has already made
            // its width and height non-negative.
            var frame = viewport.ToScreen(GetFrame(_frameStart.Value, _frameEnd));
            using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
            {
                g.DrawRectangle(pen, (float)frame.Left, (float)frame.Top, (float)frame.Width, (float)frame.Height);
            }
        }

        private static Vrf.Rectangle GetFrame(Point2D corner1, Point2D corner2)
        {
            // Builds the rectangle from the minimum corner: corners (5,8) and (2,3) give X 2, Y 3,
            // width 3 and height 5.
            return new Vrf.Rectangle(System.Math.Min(corner1.X, corner2.X), System.Math.Min(corner1.Y, corner2.Y),
                                     System.Math.Abs(corner1.X - corner2.X), System.Math.Abs(corner1.Y - corner2.Y));
        }
    }
}
