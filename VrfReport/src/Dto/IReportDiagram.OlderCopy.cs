/*
 * Describes one diagram in a report: its localized name, a ready image, a drawer for rendering it,
 * its identifier and its legends.
 */
using System.Drawing;

using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportDiagram
    {
        VrfLocalizedString Name         { get; }
        Image Diagram                   { get; }
        IDrawingDiagram DiagramDrower   { get; }
        DiagramInfo DiagramId           { get; }
        DiagramLegends Legends          { get; }
    }
}
