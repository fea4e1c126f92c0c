/*
 * Pipe entry in a report, using only fields inherited from ReportUnit.
 */
namespace Vrf.Report.Dto
{
    public class ReportPipe : ReportUnit
    {
    }
}
