/*
 * Groups one report's metadata, its systems and the project-wide wiring diagram.
 */
namespace Vrf.Report.Dto
{
    public interface IReportRequest
    {
        ReportMetadata Metadata { get; }

        ReportSystems Systems { get; }

        IReportDiagram ProjectWiringDiagram { get; }
    }
}
