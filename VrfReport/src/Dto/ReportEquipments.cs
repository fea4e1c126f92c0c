/*
 * Empty subclasses that give report units and their list their own type names.
 */
using System.Collections.Generic;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportEquipmentItem : ReportUnit
    {

    }

    public class ReportEquipments : List<ReportUnit>
    {

    }
}
