/*
 * Names a list of ReportUnit entries, adding no members.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
    public class ReportPriceLists : List<ReportUnit>
    {
        public ReportPriceLists()
        {
        }
    }
}
