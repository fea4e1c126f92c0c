/*
 * Resolves command parameters from the main form's current state: the active project, the active
 * system tab's drawing panel, and objects built around that panel. Every panel-based provider
 * returns null when no usable panel exists. The paste, selection and copy providers also return
 * null while a PrinciplePanel shows its length-entry control.
 */
using System.Windows.Forms;
using Vrf;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Commands
{
    internal static class ParameterProviders
    {
        public static ProjectViewModel GetActiveProject()
        {
            return TfrmMain.Current.CurrentProject;
        }

        public static Components.DrawingPanel GetActiveDrawingPanel()
        {
            // No active tab, no panel, or a disposed panel all yield null, so callers need only
            // one null check.
            if (TfrmMain.ActiveSystemTab == null)
                return null;

            var panel = TfrmMain.ActiveSystemTab.ActiveDrawingPanel;
            if ((panel != null) && !panel.IsDisposed)
                return panel;

            return null;
        }

        public static PasteParam GetPasteParameter()
        {
            var panel = GetActiveDrawingPanel();
            if (panel == null) return null;
            // The mouse position is in screen coordinates; it is mapped to the panel's client
            // coordinates and then to world coordinates.
            var worldPoint = panel.ToWorld(panel.PointToClient(Control.MousePosition));
            if (panel is Components.PrinciplePanel && ((Components.PrinciplePanel)panel).EnterLengthControlVisible)
                return null;
            return new PasteParam(panel, worldPoint);
        }

        public static SelectedItemsParam GetSelectedViewModel()
        {
            var panel = GetActiveDrawingPanel();
            if (panel != null)
            {
                if (panel is Components.PrinciplePanel && ((Components.PrinciplePanel) panel).EnterLengthControlVisible)
                    return null;
                return new SelectedItemsParam(panel.Drawing, panel.ViewModelContainer, panel.ViewModelContainer.SelectedItems);
            }
            return null;
        }

        /// <summary>
        /// Returns the panel itself as the copy parameter, or null when there is no panel or the
        /// length-entry control is visible.
        /// </summary>
        public static object GetCopyParameter()
        {
            var panel = GetActiveDrawingPanel();
            if (panel != null)
            {
                if (panel is Components.PrinciplePanel && ((Components.PrinciplePanel)panel).EnterLengthControlVisible)
                    return null;                
            }
            return panel;
        }

        public static object GetActiveSystemPart()
        {
            // Only a MountingPanel supplies a system part; other panel types and a missing panel
            // give null.
            if (GetActiveDrawingPanel() is Components.MountingPanel panel)
                return panel.Drawing.SystemPart;
            return null;
        }

        public static StartDrawingParam GetStartDrawingParameter()
        {
            var panel = GetActiveDrawingPanel();
            if (panel == null)
                return null;
            return new StartDrawingParam(panel, null);
        }
    }
}
