/*
 * Exposes one report diagram as a localized name, a ready image, identifying info, legends, a
 * drawing object and the system part name.
 */
using System.Drawing;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportDiagram
    {
        VrfLocalizedString Name { get; }

        Image Diagram { get; }

        DiagramInfo DiagramId { get; }

        DiagramLegends Legends { get; }

        IDrawingDiagram DiagramDrower { get; }

        string SystemPartName { get; }
    }
}
