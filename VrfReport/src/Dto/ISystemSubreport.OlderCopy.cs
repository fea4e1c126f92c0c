/*
 * Gives a system subreport its report requests, which can be both read and replaced.
 */
namespace Vrf.Report.Dto
{
    public interface ISystemSubreport
    {
        ReportRequests Requests { get; set; }
    }
}
