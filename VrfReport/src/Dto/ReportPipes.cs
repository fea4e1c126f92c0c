/*
 * A plain list of ReportUnit items with no members of its own.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
    public class ReportPipes : List<ReportUnit>
    {
    }
}
