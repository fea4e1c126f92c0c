/*
 * Lets a system subreport be given, or read back, its collection of report requests.
 */
namespace Vrf.Report.Dto
{
    public interface ISystemSubreport
    {
        ReportRequests Requests { get; set; }
    }
}
