/*
 * Draws an outdoor unit as its text block plus a closed outline. The outline is taken from the
 * unit's screen points, inflated by -5 about the unit's screen location and rotated by the unit's
 * rotation. A selected unit gets a 2-wide pen instead of 1.5.
 */
using System.Drawing;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;
using Vrf;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using System.Linq;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Design.Visuals.Mounting
{
	[Tool(typeof(OutdoorTool))]
	[SplitTool(typeof(OutdoorTool))]
	class Outdoor : VrfUnit
     {
         public Outdoor(MountingDrawing drawing, Layer layer, OutdoorViewModel model)
             : base(drawing, layer, model)
         {
         }

	    /// <summary>
	    /// Subclasses can override this offset; here it is fixed at -10.
	    /// </summary>
	    protected virtual double ExtensionLineOffset
	    {
	        get { return -10; }
	    }

        protected override void RenderUnit(System.Drawing.Graphics g, IViewport viewport, Point2D[] points, Point2D[] screenPoints)
         {
            // Inset alignment keeps the stroke on the inner side of the shape edges.
            var formatting = new Pen(Color, ViewModel.Selected ? 2 : 1.5f) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset };

            using (var pen = formatting)
            {
                DisplayText(g, viewport, points.GetBounds());

                // Inflating by -5 screen units and then rotating about the same screen location
                // gives the outline that is drawn.
                screenPoints = MathUtils.InflatePoints(viewport.ToScreen(ViewModel.Location), screenPoints, -5).ToArray();
                points = MathUtils.RotatePoints(viewport.ToScreen(ViewModel.Location), screenPoints, ViewModel.Rotation).ToArray();

                DrawClosedLines(g, pen, points);
            }
        }
     }
}
