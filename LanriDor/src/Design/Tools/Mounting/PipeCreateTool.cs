/*
 * A pipe creation tool that marks itself exclusive and offers a static entry point for starting a
 * new pipe on the drawing's pipes layer from a snap point.
 */
using Vrf;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    internal sealed class PipeCreateTool : MountingCommunicationCreateTool<Pipe, PipeViewModel>
    {
        public PipeCreateTool(MountingDrawing drawing, Layer layer)
            : base(drawing, new Pipe(drawing, layer, new PipeViewModel()))
        {
            IsExclusive = true;
        }

        /// <summary>
        /// Builds a fresh tool each time; the instance method activates it on the drawing and
        /// throws when snapPoint is null.
        /// </summary>
        public static void StartDrawingFromPoint(MountingDrawing drawing, SnapPoint snapPoint, IViewport viewport)
        {
            var tool = new PipeCreateTool(drawing, drawing.PipesLayer);
            tool.StartDrawingFromPoint(snapPoint, viewport);
        }
    }
}
