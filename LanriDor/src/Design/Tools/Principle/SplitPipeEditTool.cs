/*
 * Edit tool for a pipe that intercepts right single clicks on the pipe: a click on one of its snap
 * points is reported unhandled, any other click on it is swallowed, and clicks elsewhere go to the
 * base tool. Rendering draws the pipe over the base tool's output.
 */
using System.Drawing;
using Vrf.Actions.Input;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class SplitPipeEditTool : CommunicationEditTool<Pipe, PipeViewModel>
    {
        public SplitPipeEditTool(VrfDrawing drawing, Pipe target)
            : base(drawing, target)
        {
        }
  
        public override bool MouseClick(MouseInputData mouseArgs, Vrf.IViewport viewport)
        {
            // The click is snapped to the minor grid before both the hit test and the snap lookup.
            Vrf.Point2D clickedPoint = Drawing.SnapToMinorGrid(mouseArgs.Location);
            if (mouseArgs.Button == System.Windows.Forms.MouseButtons.Right &&
                 mouseArgs.Clicks == 1 && Target.HitTest(clickedPoint, viewport))
            {
                if (Target.GetSnapPoint(clickedPoint, null, viewport.SnapDistance) != null)
                {
                    return false;
                }

                return true;
            }
            return base.MouseClick(mouseArgs, viewport);          
        }

        protected override void DoRender(Graphics g, Vrf.IViewport viewport)
        {
            base.DoRender(g, viewport);
            // Drawn after the base render so the pipe appears on top.
            Target.Render(g, viewport);
        }
     
    }
}
