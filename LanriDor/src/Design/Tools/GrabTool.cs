using System;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Pans the view: the world point under the press stays under the cursor while it is dragged.
    /// </summary>
    public sealed class GrabTool : VrfTool
    {
        public GrabTool(VrfDrawing drawing)
            : base(drawing)
        {
        }

        /// <summary>
        /// A permanent grab tool was chosen by the user and is not swapped out when a middle
        /// button or Space pan ends.
        /// </summary>
        public bool IsPermanent { get; set; }

        public event EventHandler<CursorEventArgs> NeedChangeCursor;

        public event EventHandler<EventArgs> NeedContextMenu;

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return true;
        }

        public override void Activated()
        {
            OnNeedChangeCursor(new CursorEventArgs(TImages.openHandCursor));
        }

        public override void Deactivate()
        {
            OnNeedChangeCursor(new CursorEventArgs(Cursors.Default));
        }

        public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            return mouseArgs.Button == MouseButtons.Left || mouseArgs.Button == MouseButtons.Middle;
        }

        public override bool MouseClick(MouseInputData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.Button == MouseButtons.Right)
            {
                var handler = NeedContextMenu;
                if (handler != null) handler(this, EventArgs.Empty);
                return true;
            }

            return false;
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            if (mouseArgs.InitialDrag)
            {
                OnNeedChangeCursor(new CursorEventArgs(TImages.closedHandCursor));
            }

            // The location was converted with the view as it is now, so converting it back gives
            // the cursor's screen point.
            viewport.MoveToPoint(mouseArgs.InitialLocation, viewport.ToScreen(mouseArgs.Location));
            return true;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            OnNeedChangeCursor(new CursorEventArgs(TImages.openHandCursor));
            return true;
        }

        public override bool MouseDragCanceled(MouseButtons mouseButton)
        {
            OnNeedChangeCursor(new CursorEventArgs(TImages.openHandCursor));
            return true;
        }

        private void OnNeedChangeCursor(CursorEventArgs e)
        {
            var handler = NeedChangeCursor;
            if (handler != null) handler(this, e);
        }
    }
}
