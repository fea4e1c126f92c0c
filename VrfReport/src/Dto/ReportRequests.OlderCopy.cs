/*
 * A plain list of ReportRequest items with no members of its own.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
    public class ReportRequests : List<ReportRequest>
    {
    }
}
