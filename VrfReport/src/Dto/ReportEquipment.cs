/*
 * Named list and item types for the report units shown in the equipment and price sections.
 */
using System.Collections.Generic;

namespace Vrf.Report.Dto
{
    public class ReportEquipments : List<ReportUnit> { }
    public class ReportEquipmentItem : ReportUnit { }
}
