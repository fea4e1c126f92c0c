/*
 * A tool for outdoor units that opens the outdoor details dialog on a left double-click and
 * otherwise keeps the rotatable item behaviour.
 */
using System.Windows.Forms;
using Vrf.Actions.Input;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    internal sealed class OutdoorTool : RotatableItemTool<Outdoor, OutdoorViewModel>
    {
        public OutdoorTool(VrfDrawing drawing, Outdoor target)
            : base(drawing, target) { }

        public override bool MouseClick(MouseInputData mouseEventArgs, Vrf.IViewport viewport)
        {
            if (mouseEventArgs.Button == MouseButtons.Left && mouseEventArgs.Clicks == 2)
            {
                // The dialog is modal; the click is reported as handled, so the base handler never
                // sees a double-click.
                new TfrmOutdoorDetails(Drawing.System, ViewModel).ShowDialog();
                return true;
            }

            return base.MouseClick(mouseEventArgs, viewport);
        }
    }
}
