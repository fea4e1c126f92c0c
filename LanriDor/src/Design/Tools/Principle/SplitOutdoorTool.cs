/*
 * Opens the outdoor details dialog on a left double-click, then revalidates the project's remote
 * sensors; the click is reported handled whatever the dialog result, and other clicks go to the
 * base tool.
 */
using Vrf.Actions.Input;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;

namespace LanriDor.Design.Tools.Principle
{
    internal sealed class SplitOutdoorTool : VrfItemTool<Outdoor, OutdoorViewModel>
    {
        public SplitOutdoorTool(VrfDrawing drawing, Outdoor target)
            : base(drawing, target)
        {
        }

        public override bool MouseClick(MouseInputData mouseEventArgs, Vrf.IViewport viewport)
        {
            if (mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left && mouseEventArgs.Clicks == 2)
            {
                new TfrmOutdoorDetails(Drawing.System, ViewModel).ShowDialog();

                Drawing.System.Project.GroupManager.ValidateRemoteSensorsInProject();

                return true;
            }

            return base.MouseClick(mouseEventArgs, viewport);
        }
    }
}
