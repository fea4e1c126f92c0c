/*
 * A list of ReportIndoor items with only a parameterless constructor.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
    public class ReportIndoors : List<ReportIndoor>
    {
        public ReportIndoors()
        {
        }
    }
}
