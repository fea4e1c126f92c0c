/*
 * Holds how one part of a system view is selected and shown: its fit option, an optional custom
 * area, a colour and visibility. The constructor makes the selection visible. Color keeps its
 * default until it is set, and SystemPart can be assigned only in the constructor.
 */
using System.Drawing;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Classes.structs
{
    internal sealed class SelectionInfo
    {
        public SelectionInfo(SystemViewModel.SystemPart systemPart, FitOptions fitOptions, SelectionArea? customArea)
        {
            SystemPart = systemPart;
            // Null means no custom area was given for this selection.
            CustomArea = customArea;
            Visible = true;
            FitOption = fitOptions;
        }

        public FitOptions FitOption { get; set; }

        public Color Color { get; set; }

        public SelectionArea? CustomArea { get; set; }

        public SystemViewModel.SystemPart SystemPart { get; private set; }

        public bool Visible { get; set; }
    }
}
