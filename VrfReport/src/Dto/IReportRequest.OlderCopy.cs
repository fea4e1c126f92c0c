/*
 * Holds one report's input: its metadata, its systems and the project-wide wiring diagram.
 */
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public interface IReportRequest
    {
        ReportMetadata Metadata { get; }
        ReportSystems Systems   { get; }
        IReportDiagram ProjectWiringDiagram   { get; }
    }
}
