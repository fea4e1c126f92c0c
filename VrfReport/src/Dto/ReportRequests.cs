/*
 * Names a list of ReportRequest items, adding no members.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
    public class ReportRequests : List<ReportRequest>
    {
        public ReportRequests()
        {
        }
    }
}
