/*
 * Declares a list type holding ReportUnit items and a pipe type that adds no members to
 * ReportUnit.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
    public class ReportPipes : List<ReportUnit>
    {
        public ReportPipes()
        {
        }
    }

    public class ReportPipe : ReportUnit
    {
        public ReportPipe()
        {
        }
    }
}
