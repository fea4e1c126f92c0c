/*
 * Draws an outdoor unit and, only in the wire schema, adds its power connection labels: four lines
 * for a three-phase model and two lines otherwise.
 */
using Vrf;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Adorners;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Principle;
using System.Windows.Forms;
using System.Drawing;
using Vrf.Presentation;

namespace LanriDor.Design.Visuals.Principle
{
    [Tool(typeof(OutdoorTool))]
    [SplitTool(typeof(SplitOutdoorTool))]
    internal sealed class Outdoor : VrfUnit
    {
        public Outdoor(VrfDrawing drawing, Layer layer, OutdoorViewModel model)
            : base(drawing, layer, model)
        {
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            base.RenderVisual(g, viewport);
            if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
            {
                // The label set is picked from the model's Is3Phase flag each time the unit is
                // drawn, and the labels are placed at the fourth corner of Bounds.
                RenderPowerConnection(g, viewport, ((OutdoorViewModel)ViewModel).Model.Is3Phase ? _powerConnectionsForThreePhase : _powerConnectionsForSinglePhase, Bounds.Corners[3]);
            }
        }

        private string[] _powerConnectionsForThreePhase = new[] { "L1", "L2", "L3", "N" };
        private string[] _powerConnectionsForSinglePhase = new[] { "L", "N" };
    }
}
