/*
 * Gives the price list section a named list type of ReportUnit items.
 */
using System.Collections.Generic;

using Vrf.Linq;
using Vrf.Report.Internals;
using Vrf.Linq.Model;
using Vrf.Linq.Model.Schema;
using Vrf.Linq.Util;

namespace Vrf.Report.Dto
{
    public class ReportPriceLists : List<ReportUnit>{}
}
